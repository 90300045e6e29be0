/*
 * Handles keyboard and focus events for the order line editors and sets up the layout and leave
 * logic of the project drop-down. In most editors, Return moves focus on with a simulated Tab, F3
 * clicks the save button and Escape clicks the cancel button, so every editor ends up at the same
 * two buttons. The price and discount leave handlers reject negative values and keep focus on the
 * field; otherwise they recalculate the line. Entering the project drop-down stores the row's
 * current project id in _beforeBilag, and its leave handler compares against that value to decide
 * whether to reload the budget choices in cbart_id. Ctrl+F on the description cell loads fixed
 * texts behind a wait form and appends the chosen text to the cell.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using SplashScreen;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Infragistics.Win;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.ThirdParty;
using Landaro.BusinessLogic;
using GlobalCacheAll;
using ToolLib;
using Landaro.Parameters;
using Landaro.Reports;

namespace Landaro.Kob
{
    public partial class BuyOrderNew : Form
    {
        /// <summary>
        /// For "Vare" and "Finans" lines, Return moves on to the next field. For any other line
        /// type, Return or Tab saves the order straight from the description field.
        /// </summary>
        private void tbBetegnelse_line_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (gridLines.ActiveRow.Cells["LinieType"].Text == "Vare" ||
                    gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                {
                    // A real Tab already moves focus, so sending another would skip a control;
                    // only Return is turned into a Tab.
                    if (e.KeyCode == Keys.Tab) return;
                    // SendKeys.Send posts the keystroke to the active window, which then behaves
                    // as if the user had pressed Tab.
                    SendKeys.Send("{TAB}");
                }
                else
                {
                    buSave.PerformClick();
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                if (gridLines.ActiveRow.Cells["LinieType"].Text == "Vare" ||
                    gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                {
                    buSave.PerformClick();
                }
                else
                {
                    buSave.PerformClick();
                }
            }
            else if (e.Control && e.KeyCode == Keys.N)
            {
                // SuppressKeyPress stops the N from also being typed into the cell.
                e.SuppressKeyPress = true;
                if (gridLines.ActiveCell != null)
                {
                    // The note dialog opens only when the active grid cell is the description
                    // column.
                    if (gridLines.ActiveCell.Column.Key == "Betegnelse")
                    {
                        string cn = note_dialog_popup();
                    }
                }
            }
            else if (e.Control && e.KeyCode == Keys.F)
            {
                e.SuppressKeyPress = true;
                // Both are checked because ActiveRow is dereferenced later, when the chosen text
                // is written back.
                if (gridLines.ActiveRow != null && gridLines.ActiveCell != null)
                {
                    if (gridLines.ActiveCell.Column.Key == "Betegnelse")
                    {
                        // A new wait form is created each time and kept in the field. It is closed
                        // and disposed on both the success path and the failure path before the
                        // search dialog opens.
                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName,
                            "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

                        _runWaitForm.settext1("Indlæser.. [ Faste tekster ]..", 500);
                        // The using block disposes the connection after the search dialog closes,
                        // whether or not a text was chosen.
                        using (db_conn cn_local = new db_conn(this.Name))
                        {
                            DataTable dt;
                            try
                            {
                                dt = db_text_archiv_func.Get_form_fixed_texts((int)FixedTextArchivText.BuyOrderLine, cn_local.da);
                            }
                            catch
                            {
                                // On a failed load the wait form is closed before the exception is
                                // rethrown, so it does not stay on screen; the bare throw keeps
                                // the original stack trace.
                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();
                                throw;
                            }
                            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                            DialogResult dr = DialogResult.None;
                            // The dialog sets dr through the ref parameter. The cell changes only
                            // when the result is OK and the selection is non-empty.
                            string selectedField = F5_search.search_of_fixed_text(dt, "", ref dr, "Text");
                            if (dr == DialogResult.OK)
                            {
                                if (selectedField != "")
                                {
                                    gridLines.ActiveRow.Cells["Betegnelse"].Activate();
                                    // The chosen text is appended on a new line after the existing
                                    // description, not put in its place. For example, "Pipe" with
                                    // the chosen "Fitted on site" becomes "Pipe", a newline, then
                                    // "Fitted on site". A null Value concatenates as an empty
                                    // string, so the result then starts with the newline.
                                    gridLines.ActiveRow.Cells["Betegnelse"].Value = gridLines.ActiveRow.Cells["Betegnelse"].Value + Environment.NewLine + selectedField;
                                }
                            }
                        }
                    }
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
            }

        }

        private void tbBetegnelse_line_Leave(object sender, EventArgs e)
        {
            // Leaving clears any error message left by the validation in the other line editors.
            ShowError(false, "");
        }

        private void tbAntal_line_Enter(object sender, EventArgs e)
        {
            // The line is recalculated as the quantity field gains focus. select_all highlights
            // the contents so that typing replaces the old value.
            CalculateLine(cal_line_approach.total);
            controls.select_all(sender);
        }

        private void tbAntal_line_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab is not handled here, so it keeps its normal focus movement; only Return is
            // turned into a Tab.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F3)
            {
                buSave.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
            }
        }

        private void tbAntal_line_Leave(object sender, EventArgs e)
        {
            ShowError(false, "");
            // Recalculating on leave makes the line totals reflect the new quantity.
            CalculateLine(cal_line_approach.total);

        }

        private void tbPris_line_Enter(object sender, EventArgs e)
        {

        }

        private void tbPris_line_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                // A real Tab is left to move focus by itself; only Return is turned into a Tab.
                if (e.KeyCode == Keys.Tab) return;
                SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F3)
            {
                buSave.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
            }
            else if (e.Control && e.KeyCode == Keys.ShiftKey)
            {
                // The Leave handler is detached while the calculator is open. Showing the modal
                // dialog takes focus off the price box, which would otherwise run validation and
                // recalculation on the old value. The handler is attached again once the dialog is
                // disposed.
                tbPris_line.Leave -= tbPris_line_Leave;
                string temp = "";
                decimal dValue = 0.00m;
                decimal dValue0 = 0.00m;
                // If the price does not parse, TryParse sets dValue0 to 0, so the calculator opens
                // empty instead of preloaded.
                decimal.TryParse(tbPris_line.Value.ToString(), out dValue0);

                Landaro_calculator calc = new Landaro_calculator();
                if (dValue0 != 0.00m) calc.ultraCalculator1.ParseString(dValue0.ToString());
                calc.ShowDialog();
                if (calc.DialogResult == DialogResult.OK)
                {
                    temp = calc.ultraCalculator1.DisplayValue.ToString();

                    // If the calculator display does not parse, dValue becomes 0 and the price is
                    // set to 0.
                    decimal.TryParse(temp, out dValue);
                    tbPris_line.Value = dValue;
                }
                calc.Dispose();
                tbPris_line.Leave += tbPris_line_Leave;
            }

        }
        private void tbPris_line_Leave(object sender, EventArgs e)
        {
            decimal newValue;
            newValue = new decimal();
            // An unparsable entry yields 0, which passes the check. For example, -5 shows the
            // error and keeps focus here, while 0 or a blank field recalculates the line.
            decimal.TryParse(tbPris_line.Value.ToString(), out newValue);

            if (newValue >= 0)
            {
                ShowError(false, "");
                CalculateLine(cal_line_approach.total);
            }
            else
            {
                ShowError(true, "Linjepris skal være >= 0");
                // Focus goes back to the price box, so the user cannot leave with a negative
                // price; each later leave runs this check again.
                tbPris_line.Focus();
            }
        }

        private void tbRabatPct_line_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                // Return moves on only when the project drop-down or the list price field is
                // visible. Otherwise Return or Tab saves from the discount field.
                if (cbProj_hvd_id.Visible || tblistprice_line.Visible)
                {
                    if (e.KeyCode == Keys.Tab) return;
                    SendKeys.Send("{TAB}");
                }
                else
                {
                    buSave.PerformClick();
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                buSave.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
            }
        }

        private void tbRabatPct_line_Leave(object sender, EventArgs e)
        {
            double newValue = 0.00;
            // As with the price, an unparsable entry parses as 0 and is accepted; only values
            // below zero are rejected.
            double.TryParse(tbRabatPct_line.Value.ToString(), out newValue);
            if (newValue >= 0)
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

        private void cbProj_hvd_id_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The counter is raised before the first visible column, so the three shown columns
            // get visible positions 1, 2 and 3.
            int colVisPos = 0;
            cbProj_hvd_id.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbProj_hvd_id.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band0 = e.Layout.Bands[0];
            // Every column is first made read-only, hidden and unsorted; only the three named
            // columns below are then shown again.
            for (int i = 0; i <= band0.Columns.Count - 1; i++)
            {
                band0.Columns[i].CellActivation = Activation.NoEdit;
                band0.Columns[i].Hidden = true;
                GridFilter.coldGridCol = band0.Columns[i];
                band0.Columns[i].SortIndicator = SortIndicator.Disabled;
            }
            colVisPos += 1;

            // These lookups by name throw if the bound data lacks a column with that key.
            band0.Columns["BilagsNr"].Header.Caption = "Projekt";
            band0.Columns["BilagsNr"].Width = 80;
            band0.Columns["BilagsNr"].Header.VisiblePosition = colVisPos;
            band0.Columns["BilagsNr"].Hidden = false;
            band0.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Left;
            band0.Columns["BilagsNr"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band0.Columns["BilagsNr"].NullText = " ";
            // The project column is the only one shown with an ascending sort indicator.
            band0.Columns["BilagsNr"].SortIndicator = SortIndicator.Ascending;
            colVisPos += 1;

            band0.Columns["FakKundeNr"].Header.Caption = "KundeNr";
            band0.Columns["FakKundeNr"].Width = 80;
            band0.Columns["FakKundeNr"].Header.VisiblePosition = colVisPos;
            band0.Columns["FakKundeNr"].Hidden = false;
            band0.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Left;
            band0.Columns["FakKundeNr"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band0.Columns["FakKundeNr"].NullText = " ";
            band0.Columns["FakKundeNr"].SortIndicator = SortIndicator.None;
            colVisPos += 1;

            band0.Columns["FakKundeNavn"].Header.Caption = "Kunde";
            band0.Columns["FakKundeNavn"].Width = 150;
            band0.Columns["FakKundeNavn"].Header.VisiblePosition = colVisPos;
            band0.Columns["FakKundeNavn"].Hidden = false;
            band0.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Left;
            band0.Columns["FakKundeNavn"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band0.Columns["FakKundeNavn"].NullText = " ";
            band0.Columns["FakKundeNavn"].SortIndicator = SortIndicator.None;

            // Clicking any cell selects the whole row, and only one row can be selected at a time.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }
        private void cbProj_hvd_id_Enter(object sender, EventArgs e)
        {
            // The row's project id is stored before editing so that Leave can tell whether a
            // different project was picked. This throws if there is no active row or the cell
            // value is null.
            _beforeBilag = gridLines.ActiveRow.Cells["Proj_hvd_id"].Value.ToString();
            controls.select_all(sender);
        }
        private void cbProj_hvd_id_Leave(object sender, EventArgs e)
        {
            try
            {
                _VareNrBefore = "";
                if (cbProj_hvd_id.Value != null)
                {
                    DataRow dr = ((DataRowView)_bsLines.Current).Row;
                    int i = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(dr);
                    if (cbProj_hvd_id.Text != "")
                    {
                        ShowError(false, "");
                        // A picked project sets the type to 1 when the type field is hidden. The
                        // type field, when it is visible, decides how the budget choices are handled.
                        if (!cb_arbj_proj_type_line.Visible) gridLines.ActiveRow.Cells["arbj_proj_type"].Value = 1;

                        if (!cbart_id.Visible && !cb_arbj_proj_type_line.Visible)
                        {
                            gridLines.ActiveRow.Cells["arbj_proj_type"].Value = 1;
                        }
                        else
                        {
                            int arbj_proj_type = -1;

                            // A null Value throws here, and the catch block then performs the
                            // reset. If the value does not parse, TryParse sets the type to 0, so
                            // neither branch below runs and the budget list is left as it is.
                            int.TryParse(cb_arbj_proj_type_line.Value.ToString(), out arbj_proj_type);
                            if (arbj_proj_type == 1)
                            {
                                // Type 1 has no budget choices, so the budget drop-down is
                                // emptied.
                                cbart_id.DataSource = null;
                                cbart_id.SelectedRow = null;
                            }
                            else if (arbj_proj_type == 2)
                            {
                                // For type 2, budgets are reloaded only when the project differs
                                // from the one stored on Enter. Clearing _beforeBilag afterwards
                                // means the next comparison counts as changed until Enter stores
                                // the id again.
                                if (_beforeBilag != cbProj_hvd_id.Value.ToString())
                                {
                                    cbart_id.DataSource = null;
                                    cbart_id.SelectedRow = null;

                                    int selHvdId = 0;
                                    int.TryParse(cbProj_hvd_id.Value.ToString(), out selHvdId);
                                    // The budget rows are fetched for the selected project id; an
                                    // id that does not parse is passed as 0.
                                    DataTable dt1 = DBProjbilagFunc.Get_ProjBudget_ByHvdId(selHvdId);
                                    cbart_id.DataSource = dt1;
                                    cbart_id.DisplayMember = "text";
                                    cbart_id.ValueMember = "id";
                                    _beforeBilag = "";
                                }

                            }
                        }
                    }
                    else
                    {
                        // A value with empty text is treated like no project: the budget choices
                        // are cleared and the type is set to LejeBeliggenhed.
                        cbart_id.DataSource = null;
                        cbart_id.SelectedRow = null;

                        gridLines.ActiveRow.Cells["arbj_proj_type"].Value = (int)enum_arbj_proj_type.LejeBeliggenhed;
                    }
                }
                else
                {
                    ShowError(false, "");

                    cbart_id.DataSource = null;
                    cbart_id.SelectedRow = null;

                    gridLines.ActiveRow.Cells["arbj_proj_type"].Value = (int)enum_arbj_proj_type.LejeBeliggenhed;
                }
            }
            catch
            {
                // Any exception in this handler falls back to the same reset as an empty project.
                // Here ActiveRow is checked for null before it is written, since the failure may
                // have come from it.
                ShowError(false, "");
                cbart_id.DataSource = null;
                cbart_id.SelectedRow = null;
                if (gridLines.ActiveRow != null) gridLines.ActiveRow.Cells["arbj_proj_type"].Value = (int)enum_arbj_proj_type.LejeBeliggenhed;
            }
        }

    }
}
