/*
 * Keyboard and focus handlers for the line editors of the purchase voucher form: description,
 * quantity, price, discount percent and the project drop-down. In most editors Return moves on by
 * sending a TAB, or saves through buSave where no further editor is used; F3 saves and Escape
 * cancels through buCancel. The Leave handlers for price and discount reject negative values by
 * showing an error and putting focus back. Otherwise they clear the error and recalculate the line
 * with CalculateLine. The project drop-down records the active line's project in _beforeBilag on
 * Enter, and on Leave compares against it to decide whether to reload the budget list in cbart_id;
 * it also sets the line's "arbj_proj_type" cell to 0, 1 or 2.
 */
#region Using Directives
using System;
using System.Data;

using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinEditors.UltraWinCalc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using Landaro.DAL;
using Landaro.BusinessLogic;


#endregion

namespace Landaro.Kob
{
    /// <summary>
    /// Endelig dialog m. alle felter - Opret Kobsbilag.
    /// </summary>
    public partial class BuyOrderNew_Dev : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles keys in the line description editor; the Return, Tab and F3 branches read
        /// gridLines.ActiveRow directly, so they assume a grid line is active.
        /// </summary>
        private void tbBetegnelse_line_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Return ||
                e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                // Only "Vare" and "Finans" lines move on to the next editor; for any other line
                // type Return or Tab saves the line at once through buSave.
                if (gridLines.ActiveRow.Cells["LinieType"].Text == "Vare" || gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                {
                    // Tab is not re-sent because the key already moves focus by itself; sending
                    // another TAB would skip one control.
                    if (e.KeyCode != System.Windows.Forms.Keys.Tab) System.Windows.Forms.SendKeys.Send("{TAB}");
                }
                else
                {
                    buSave.PerformClick();
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F3)
            {
                if (gridLines.ActiveRow.Cells["LinieType"].Text == "Vare" || gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                {
                    buSave.PerformClick();
                }
                else
                {
                    buSave.PerformClick();
                }

            }
            else if (e.Control && e.KeyCode == System.Windows.Forms.Keys.N)
            {
                // SuppressKeyPress keeps Ctrl+N from also reaching the editor as a typed
                // character.
                e.SuppressKeyPress = true;

                // The note dialog opens only when the active cell is the "Betegnelse" column.
                if (gridLines.ActiveCell != null)
                {
                    if (gridLines.ActiveCell.Column.Key == "Betegnelse")
                    {
                        string NoteField = string.Empty;
                        NoteField = note_dialog_popup();
                    }
                }
            }
            else if (e.Control && e.KeyCode == System.Windows.Forms.Keys.F)
            {
                // Faste tekster
                e.SuppressKeyPress = true;

                // Ctrl+F offers fixed texts, but only when both a row and a cell are active and
                // the cell is "Betegnelse".
                if (gridLines.ActiveRow != null && gridLines.ActiveCell != null)
                {
                    if (gridLines.ActiveCell.Column.Key == "Betegnelse")
                    {
                        // The small wait form is shown while the fixed texts load from the
                        // database, and is closed and disposed before the search dialog opens so
                        // it does not stay over the dialog.
                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Indlæser.. [ Faste tekster ]..", 500);

                        // The connection is disposed by the using block only after the search
                        // dialog has closed and the text has been appended.
                        using (Landaro.DAL.db_conn dbconn = new Landaro.DAL.db_conn(this.Name))
                        {
                            System.Data.DataTable FixedText = Landaro.DAL.db_text_archiv_func.Get_form_fixed_texts(3, dbconn.da);

                            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();

                            DialogResult result_dialog_res = new DialogResult();
                            // The dialog reports its outcome through the ref DialogResult; only OK
                            // together with a non-empty selection changes the cell.
                            string SelectedFixedText = Landaro.Functions.F5_search.search_of_fixed_text(FixedText, "", ref result_dialog_res, "Text");
                            if (result_dialog_res == System.Windows.Forms.DialogResult.OK)
                            {
                                if (SelectedFixedText != "")
                                {
                                    gridLines.ActiveRow.Cells["Betegnelse"].Activate();

                                    // The chosen text is appended on a new line instead of
                                    // replacing the description, e.g. "Rør" plus the choice
                                    // "Leveret" gives "Rør", a line break, then "Leveret". The
                                    // cell is activated first so the edit lands in that cell.
                                    gridLines.ActiveRow.Cells["Betegnelse"].Value = gridLines.ActiveRow.Cells["Betegnelse"].Value + Environment.NewLine + SelectedFixedText;
                                }
                            }
                        }
                    }
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                buCancel.PerformClick();
            }
        }

        /// <summary>
        /// Clears any validation message left over when focus leaves the description.
        /// </summary>
        private void tbBetegnelse_line_Leave(object sender, EventArgs e)
        {
            ShowError(false, "");
        }

        /// <summary>
        /// Recalculates the line before quantity entry so the shown totals are current, then
        /// selects the contents so typing replaces the old value.
        /// </summary>
        private void tbAntal_line_Enter(object sender, EventArgs e)
        {
            CalculateLine(cal_line_approach.total);
            Landaro.Utilities.controls.select_all(sender);
        }

        /// <summary>
        /// Only Return is turned into a TAB here; a pressed Tab keeps its normal focus movement.
        /// </summary>
        private void tbAntal_line_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F3)
            {
                buSave.PerformClick();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                buCancel.PerformClick();
            }
        }

        /// <summary>
        /// Recalculating on Leave picks up the quantity just typed.
        /// </summary>
        private void tbAntal_line_Leave(object sender, EventArgs e)
        {
            ShowError(false, "");
            CalculateLine(cal_line_approach.total);
        }

        // Pris ex
        private void tbPris_line_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Price editor keys; Return is turned into a TAB, while a pressed Tab moves focus by
        /// itself.
        /// </summary>
        private void tbPris_line_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                if (e.KeyCode != System.Windows.Forms.Keys.Tab) System.Windows.Forms.SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F3)
            {
                buSave.PerformClick();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                buCancel.PerformClick();
            }
            else if (e.Control && e.KeyCode == System.Windows.Forms.Keys.ShiftKey)
            {
                // The Leave handler is detached while the modal calculator has focus, because
                // opening it makes the editor lose focus and would run validation and
                // recalculation in the middle of the edit; it is attached again after the dialog
                // is disposed.
                tbPris_line.Leave -= new System.EventHandler(tbPris_line_Leave);

                string ReturnValue = "";
                decimal NewValue = 0.00M;

                decimal CalcValue = 0.00M;
                // If the price text does not parse, CalcValue ends up 0.
                decimal.TryParse(tbPris_line.Value.ToString(), out CalcValue);

                Landaro.Functions.Landaro_calculator acalculator = new Landaro.Functions.Landaro_calculator();

                // A price of 0, or one that does not parse, starts the calculator blank instead of
                // showing 0.
                if (CalcValue != 0.00M) acalculator.ultraCalculator1.ParseString(CalcValue.ToString());

                acalculator.ShowDialog();
                // Closing the calculator without OK leaves the price unchanged.
                if (acalculator.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    ReturnValue = acalculator.ultraCalculator1.DisplayValue.ToString();
                    // If the calculator display does not parse as a decimal, TryParse leaves
                    // NewValue at 0, and the price is set to 0.
                    decimal.TryParse(ReturnValue, out NewValue);
                    tbPris_line.Value = NewValue;
                }

                acalculator.Dispose();
                tbPris_line.Leave += new System.EventHandler(tbPris_line_Leave);
            }
        }

        /// <summary>
        /// A negative price is rejected and focus goes back to the editor. A value that does not
        /// parse counts as 0 and is accepted. For example, -5 shows the error, while 0 or 12.50
        /// clears it and recalculates the line.
        /// </summary>
        private void tbPris_line_Leave(object sender, EventArgs e)
        {
            decimal Num2 = 0;

            decimal.TryParse(tbPris_line.Value.ToString(), out Num2);

            if (Num2 >= 0)
            {
                ShowError(false, "");
                CalculateLine(cal_line_approach.total);
            }
            else
            {
                ShowError(true, "Linjepris skal være >= 0");
                tbPris_line.Focus();
            }
        }

        /// <summary>
        /// Return or Tab moves on only while the project drop-down or the list price editor is
        /// visible; otherwise it saves the line through buSave.
        /// </summary>
        private void tbRabatPct_line_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                if (cbProj_hvd_id.Visible || tblistprice_line.Visible)
                {
                    if (e.KeyCode != System.Windows.Forms.Keys.Tab) System.Windows.Forms.SendKeys.Send("{TAB}");
                }
                else
                {
                    buSave.PerformClick();
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F3)
            {
                buSave.PerformClick();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                buCancel.PerformClick();
            }
        }

        /// <summary>
        /// Uses the same rule as the price: e.g. 10 clears the error and recalculates, while -2
        /// shows the error and keeps focus here.
        /// </summary>
        private void tbRabatPct_line_Leave(object sender, EventArgs e)
        {
            double Num2 = 0;

            double.TryParse(this.tbRabatPct_line.Value.ToString(), out Num2);

            if (Num2 >= 0)
            {
                ShowError(false, "");
                CalculateLine(cal_line_approach.total);
            }
            else
            {
                ShowError(true, "Rabatprocent skal være >= 0");
                tbRabatPct_line.Focus();
            }
        }

        /// <summary>
        /// Sets up the project drop-down: every column is disabled, hidden, given the default
        /// filter and has its sort indicator turned off. Then three columns are shown with their
        /// own captions and widths.
        /// </summary>
        private void cbProj_hvd_id_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;


            cbProj_hvd_id.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbProj_hvd_id.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];

            // Hiding every column first means that any column the data source adds stays out of
            // view; only the three set below are shown.
            for (int col = 0; col <= band.Columns.Count - 1; col++)
            {

                band.Columns[col].CellActivation = Activation.Disabled;
                band.Columns[col].Hidden = true;
                Landaro.Utilities.GridFilter.defaultGridFilter(band.Columns[col]);
                band.Columns[col].SortIndicator = SortIndicator.Disabled;
            }

            // The counter i gives visible positions 1, 2 and 3 in the order project, customer
            // number, customer name.
            i++;
            band.Columns["BilagsNr"].Header.Caption = "Projekt";
            band.Columns["BilagsNr"].Width = 80;
            band.Columns["BilagsNr"].Header.VisiblePosition = i;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Null values in these columns are shown as a blank instead of a null marker.
            band.Columns["BilagsNr"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["BilagsNr"].NullText = " ";
            // Only the project column shows an ascending sort indicator; the two customer columns
            // show none.
            band.Columns["BilagsNr"].SortIndicator = SortIndicator.Ascending;

            i++;
            band.Columns["FakKundeNr"].Header.Caption = "KundeNr";
            band.Columns["FakKundeNr"].Width = 80;
            band.Columns["FakKundeNr"].Header.VisiblePosition = i;
            band.Columns["FakKundeNr"].Hidden = false;
            band.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["FakKundeNr"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["FakKundeNr"].NullText = " ";
            band.Columns["FakKundeNr"].SortIndicator = SortIndicator.None;

            i++;
            band.Columns["FakKundeNavn"].Header.Caption = "Kunde";
            band.Columns["FakKundeNavn"].Width = 150;
            band.Columns["FakKundeNavn"].Header.VisiblePosition = i;
            band.Columns["FakKundeNavn"].Hidden = false;
            band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["FakKundeNavn"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["FakKundeNavn"].NullText = " ";
            band.Columns["FakKundeNavn"].SortIndicator = SortIndicator.None;

            // Single row selection: clicking any cell selects the whole row.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /************************************************************/
        private void cbProj_hvd_id_Enter(object sender, EventArgs e)
        {
            // Keeps the active line's project id as it was before editing, so the Leave handler
            // can tell whether the selection changed.
            _beforeBilag = gridLines.ActiveRow.Cells["Proj_hvd_id"].Value.ToString();

            Landaro.Utilities.controls.select_all(sender);
        }

        private void cbProj_hvd_id_Leave(object sender, EventArgs e)
        {
            try
            {
                // _VareNrBefore is cleared on every Leave, whatever the combo holds.
                _VareNrBefore = "";
                if (cbProj_hvd_id.Value != null)
                {
                    DataRow row = ((DataRowView)_bsLines.Current).Row;
                    int rowIndex = _dsLines.Tables[Tbl_lines].Rows.IndexOf(row);

                    if ((cbProj_hvd_id.Text) != "")
                    {
                        ShowError(false, "");
                        // Any non-empty project text first sets "arbj_proj_type" to 1; only type
                        // value 2 below changes it.
                        gridLines.ActiveRow.Cells["arbj_proj_type"].Value = 1;

                        // When the budget or type combo is visible, the type combo value decides.
                        // With 1 the budget list is cleared. With 2 the line type becomes 2 and
                        // the budget list is reloaded if the project changed. A value that does
                        // not parse makes TryParse give 0, so neither branch runs and the line
                        // type stays 1.
                        if (cbart_id.Visible || cb_arbj_proj_type_line.Visible)
                        {
                            int LineStatus = -1;
                            int.TryParse(cb_arbj_proj_type_line.Value.ToString(), out LineStatus);

                            if (LineStatus == 1)
                            {
                                cbart_id.DataSource = null;
                                cbart_id.SelectedRow = null;
                            }
                            else if (LineStatus == 2)
                            {
                                gridLines.ActiveRow.Cells["arbj_proj_type"].Value = 2;
                                // The budget list is reloaded only when the project differs from
                                // the one recorded on Enter. Resetting _beforeBilag to ""
                                // afterwards makes the next comparison count as a change unless
                                // Enter records the project again.
                                if (_beforeBilag != cbProj_hvd_id.Value.ToString())
                                {
                                    cbart_id.DataSource = null;
                                    cbart_id.SelectedRow = null;

                                    int ActiveOrder = 0;
                                    // A project value that is not an integer leaves ActiveOrder at
                                    // 0 for the budget lookup.
                                    int.TryParse(cbProj_hvd_id.Value.ToString(), out ActiveOrder);
                                    System.Data.DataTable dtdt = Landaro.DAL.DBProjbilagFunc.Get_ProjBudget_ByHvdId(ActiveOrder);

                                    // The returned table's "text" column is shown in the budget
                                    // combo, and its "id" column is the stored value.
                                    cbart_id.DataSource = dtdt;
                                    cbart_id.DisplayMember = "text";
                                    cbart_id.ValueMember = "id"; ;

                                    _beforeBilag = "";
                                }
                            }
                        }
                        else
                        {
                            gridLines.ActiveRow.Cells["arbj_proj_type"].Value = 1;
                        }
                    }
                    else
                    {
                        // The combo has a value but empty text: the budget list is cleared and the
                        // line type set to 0.
                        cbart_id.DataSource = null;
                        cbart_id.SelectedRow = null;
                        gridLines.ActiveRow.Cells["arbj_proj_type"].Value = 0;
                    }

                }
                else
                {
                    // No project is selected, so the error is cleared, the budget list emptied and
                    // the line type set to 0.
                    ShowError(false, "");
                    cbart_id.DataSource = null;
                    cbart_id.SelectedRow = null;
                    gridLines.ActiveRow.Cells["arbj_proj_type"].Value = 0;
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown as the error message and the budget list is cleared; the
                // line type is reset only if a grid row is still active.
                ShowError(true, ex.Message);
                cbart_id.DataSource = null;
                cbart_id.SelectedRow = null;
                if (gridLines.ActiveRow != null) gridLines.ActiveRow.Cells["arbj_proj_type"].Value = 0;
            }

        }
    }
}
