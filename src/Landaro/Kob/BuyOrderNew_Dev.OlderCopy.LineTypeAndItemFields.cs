/*
 * Drives the purchase-order line editor, switching the line's input fields on or off by line type
 * and turning item or account numbers into line data. Choosing a type in cbLinjeType enables or
 * disables the number, quantity, price and discount fields, and switching an existing line to a
 * text line can reset its values. Typing a number calls LineNumberChanged and then InsertThisItem,
 * and F5 opens a product or finance-account search whose choice goes through the same path.
 * _VareNrBefore is shared across these handlers and holds the number to restore after a failed
 * lookup; the leave handler clears it.
 */
#pragma warning disable 1591

using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Kob
{
    partial class BuyOrderNew_Dev
    {
        /// <summary>
        /// TabStop and Enabled always move together, so a field that can't be edited is also
        /// skipped when tabbing.
        /// </summary>
        private static void SetFieldState(Control control, bool active)
        {
            control.TabStop = active;
            control.Enabled = active;
        }

        /// <summary>
        /// Location and dimension fields stay enabled here, but whether Tab stops on them is
        /// controlled by the creditor settings.
        /// </summary>
        private void ActivateLineFields(bool isFinance)
        {
            SetFieldState(tbVareNrEdit, true);
            // Finance lines never tab into location, even when the setting is on; the field is
            // still enabled at the line below.
            cbLokation.TabStop = !isFinance && Landaro.Parameters.creditor_settings.location_field_tab;
            cbDimension.TabStop = Landaro.Parameters.creditor_settings.dimensions_field_tab;
            SetFieldState(tbAntal_line, true);
            SetFieldState(tbPris_line, true);
            SetFieldState(tbRabatPct_line, true);
            cbLokation.Enabled = true;
            SetFieldState(cbProj_hvd_id, true);
            SetFieldState(cbart_id, true);
            SetFieldState(tb_sales_price_line, true);
            SetFieldState(cbMedarIni_line, true);
        }

        /// <summary>
        /// Location and dimension only lose their tab stop here and keep their Enabled state; the
        /// text-line branch of cbLinjeType_KeyDown disables location separately when it needs to.
        /// </summary>
        private void DeactivateLineFields()
        {
            SetFieldState(tbVareNrEdit, false);
            cbLokation.TabStop = false;
            cbDimension.TabStop = false;
            SetFieldState(tbAntal_line, false);
            SetFieldState(tbPris_line, false);
            SetFieldState(tbRabatPct_line, false);
            SetFieldState(cbProj_hvd_id, false);
            SetFieldState(cbart_id, false);
            SetFieldState(tb_sales_price_line, false);
            SetFieldState(cbMedarIni_line, false);
        }

        /// <summary>
        /// Enter and Tab confirm the chosen line type, F3 moves on with a Tab, and Escape cancels
        /// the edit through buCancel.
        /// </summary>
        private void cbLinjeType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                UltraGridRow row = gridLines.ActiveRow;
                string lineType = cbLinjeType.Text;
                bool itemOrFinance = lineType == "Vare" || lineType == "Finans";

                // A new grid row has no stored type to compare against, so only the field states
                // change.
                if (row.IsAddRow)
                {
                    if (itemOrFinance)
                        ActivateLineFields(lineType == "Finans");
                    else
                        DeactivateLineFields();
                }
                else
                {
                    // The stored type comes from the grid cell. If parsing fails, int.TryParse
                    // sets previousType to 0, so the -1 start value never survives the call.
                    string typeText = row.Cells["LinieType"].Value.ToString();
                    int previousType = -1;
                    int.TryParse(typeText, out previousType);

                    if (itemOrFinance)
                    {
                        // The number is cleared only for these two combinations of new type and
                        // stored type code, because the old number belongs to the other type. Any
                        // other combination keeps it.
                        if ((lineType == "Vare" && previousType == 2) || (lineType == "Finans" && previousType == 1))
                        {
                            row.Cells["VareNr"].Value = "";
                            tbVareNrEdit.Value = "";
                        }
                        ActivateLineFields(lineType == "Finans");
                    }
                    else if (lineType == "Tekst")
                    {
                        // The reset prompt appears only when a number is present and the stored
                        // type is not 0. Otherwise the line just loses its editable fields without
                        // a question.
                        if (tbVareNrEdit.Text != "" && previousType != 0)
                        {
                            DialogResult answer = MessageBox.Show("Linjen bliver nulstillet, når der skiftes linjetype til tekst\nEr du sikker?", "www.landaro.example", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                            if (answer == DialogResult.Yes)
                            {
                                row.Cells["VareNr"].Value = "";
                                // The line is reset to quantity 1 with zero price, discount and
                                // item price, both in the grid cells and in the edit controls, so
                                // the two stay in step.
                                row.Cells["Antal"].Value = 1.00m;
                                row.Cells["Pris"].Value = 0.00m;
                                row.Cells["RabatPct"].Value = 0.00m;
                                row.Cells["ItemPrics"].Value = 0.00m;
                                tbVareNrEdit.Value = "";
                                tbAntal_line.Value = 1;
                                tbPris_line.Value = 0;
                                tbRabatPct_line.Value = 0;
                                tbIalt_line.Value = 0;
                                // The total is recalculated after the zeroed values are written,
                                // so the grid shows 0 for the line.
                                CalculateLine(BuyOrderNew_Dev.cal_line_approach.total);

                                DeactivateLineFields();
                                cbLokation.Enabled = false;
                                SetFieldState(tbIalt_line, false);
                            }
                            else
                            {
                                // When the user answers No, the stored type code is written back
                                // into the combo, which undoes the choice.
                                cbLinjeType.Value = previousType;
                            }
                        }
                        else
                        {
                            SetFieldState(tbVareNrEdit, false);
                            cbLokation.TabStop = false;
                            SetFieldState(tbAntal_line, false);
                            SetFieldState(tbPris_line, false);
                            SetFieldState(tbRabatPct_line, false);
                        }
                    }
                }

                // Tab already moves focus by itself, so only Enter needs a synthetic Tab to reach
                // the next field.
                if (e.KeyCode != Keys.Tab)
                    SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F3)
            {
                SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
            }
        }

        private void cbLinjeType_Leave(object sender, EventArgs e)
        {
            ShowError(false, "");
        }

        private void cbLinjeType_ValueChanged(object sender, EventArgs e)
        {
            // Any change of type while the row editor is open clears the number in the editor and
            // in the grid cell. The Value null check skips the event when the combo is emptied.
            if (gridLines.ActiveRow != null && rowEditTemplateLine.IsShown && cbLinjeType.Value != null)
            {
                tbVareNrEdit.Text = "";
                tbVareNrEdit.Value = "";
                gridLines.ActiveRow.Cells["VareNr"].Value = "";
            }
        }

        /// <summary>
        /// Entering the number field clears any earlier error, but only while a row is being
        /// edited. All text is selected so typing replaces it.
        /// </summary>
        private void tbVareNrEdit_Enter(object sender, EventArgs e)
        {
            if (gridLines.ActiveRow != null && rowEditTemplateLine.IsShown)
                ShowError(false, "");

            Landaro.Utilities.controls.select_all(sender);
        }

        /// <summary>
        /// A current row whose index is below 0 is not in the lines table yet, so it counts as new.
        /// For a stored row the saved number is copied into _VareNrBefore. For example, stored
        /// "1001" with "1001" typed returns false, while "1002" typed returns true.
        /// </summary>
        private bool LineNumberChanged(out bool isNewLine)
        {
            DataRow current = ((DataRowView)_bsLines.Current).Row;
            int index = _dsLines.Tables[Tbl_lines].Rows.IndexOf(current);
            isNewLine = index < 0;
            if (!isNewLine)
                _VareNrBefore = _dsLines.Tables[Tbl_lines].Rows[index]["VareNr"].ToString();

            return isNewLine || _VareNrBefore != tbVareNrEdit.Text;
        }

        /// <summary>
        /// Tab is left to the default focus move, F3 jumps straight to the save button, and Enter
        /// is turned into a Tab.
        /// </summary>
        private void MoveOnFromNumber(Keys key)
        {
            if (key == Keys.Tab)
                return;

            if (key == Keys.F3)
                buSave.Focus();
            else
                SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// Creates a new wait form in _runWaitForm on each call; HideLoadingForm works on that same
        /// instance, so each Show needs a matching Hide.
        /// </summary>
        private void ShowLoadingForm(string text)
        {
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1(text, 500);
        }

        /// <summary>
        /// Shows the success text briefly, then closes and disposes the wait form.
        /// </summary>
        private void HideLoadingForm()
        {
            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
        }

        /// <summary>
        /// Finishes an F5 search: an empty selection means nothing was chosen and the line stays as
        /// it was. _VareNrBefore is cleared first so that LineNumberChanged can refill it from the
        /// stored row.
        /// </summary>
        private void ApplySearchResult(string selected, KeyEventArgs e, string label)
        {
            if (selected == "")
                return;

            _VareNrBefore = "";
            ShowError(false, "");
            tbVareNrEdit.Text = selected;

            bool isNewLine;
            if (LineNumberChanged(out isNewLine))
            {
                // On success focus moves on with Tab. On failure e.Handled stops further key
                // processing and the error names the missing number using the caller's label.
                if (InsertThisItem(_product_active_if_not_active, isNewLine))
                {
                    _VareNrBefore = "";
                    SendKeys.Send("{TAB}");
                }
                else
                {
                    e.Handled = true;
                    ShowError(true, label + " " + tbVareNrEdit.Text + " findes ikke!");
                }
            }
        }

        private void tbVareNrEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // A database connection is opened for every key press; only the finance-account load
            // uses its data adapter.
            using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name))
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab || e.KeyCode == Keys.F3)
                {
                    bool isItem = cbLinjeType.Text == "Vare";
                    bool isFinance = cbLinjeType.Text == "Finans";
                    // Lookup runs only for item or finance lines, while the row editor is open and
                    // the number field has focus.
                    if ((isItem || isFinance) && rowEditTemplateLine.IsShown && tbVareNrEdit.Focused)
                    {
                        string label = isItem ? "Varenummer" : "Kontonummer";
                        if (tbVareNrEdit.Text != "")
                        {
                            _VareNrBefore = "";
                            ShowError(false, "");

                            bool isNewLine;
                            if (LineNumberChanged(out isNewLine))
                            {
                                // If the number was changed and InsertThisItem fails,
                                // _VareNrBefore still holds the stored number set by
                                // LineNumberChanged. For a new line it is empty.
                                if (InsertThisItem(_product_active_if_not_active, isNewLine))
                                {
                                    _VareNrBefore = "";
                                    MoveOnFromNumber(e.KeyCode);
                                }
                                else
                                {
                                    e.Handled = true;
                                    ShowError(true, label + " " + tbVareNrEdit.Text + " findes ikke!");
                                    string question = isItem ? "Vil du søge i varekartotek?" : "Vil du søge i kontoplan?";
                                    if (MessageBox.Show(question, "www.landaro.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        ShowError(false, "");
                                        // Answering Yes sends F5, which comes back into this
                                        // handler and opens the search for the current type.
                                        SendKeys.Send("{F5}");
                                    }
                                    else
                                    {
                                        ShowError(false, "");
                                        // Answering No puts the previous number back, or an empty
                                        // text for a new line.
                                        tbVareNrEdit.Text = _VareNrBefore;
                                        tbVareNrEdit.SelectAll();
                                    }
                                }
                            }
                            else
                            {
                                // When the number is unchanged, finance lines forget the saved
                                // number before moving on, while item lines keep it until the
                                // field is left.
                                if (isFinance)
                                    _VareNrBefore = "";
                                MoveOnFromNumber(e.KeyCode);
                            }
                        }
                        else
                        {
                            // An empty number is rejected. Only item lines force focus back, and
                            // both types restore the last saved number.
                            ShowError(true, isItem ? "Varenummer skal tastes på linjetype vare!" : "Kontonummer skal tastes på linjetype finans!");
                            if (isItem)
                                tbVareNrEdit.Focus();
                            tbVareNrEdit.Text = _VareNrBefore;
                            tbVareNrEdit.SelectAll();
                        }
                    }
                }
                else if (e.KeyCode == Keys.F5)
                {
                    string selected = "";
                    if (tbVareNrEdit.Focused)
                    {
                        GlobalFormLib.SelectSearchFromGridForm_3 searchForm = new GlobalFormLib.SelectSearchFromGridForm_3();
                        // The search type follows the grid row's LinieType text rather than the
                        // combo.
                        string rowType = gridLines.ActiveRow.Cells["LinieType"].Text;

                        if (rowType == "Vare")
                        {
                            ShowLoadingForm("Indlæser.. [ Vare ]..");
                            // The product list is loaded into the shared static DataSet only when
                            // it has no "VARE" table yet. Later searches reuse the cached copy
                            // until that table is missing again.
                            if (!Landaro.Utilities.GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                            {
                                _runWaitForm.settext1("Validering - [ Henter varekartotek ]..", 10);
                                Landaro.Utilities.GlobalVar._dsStaticVare = new DataSet();
                                Landaro.Utilities.GlobalVar._dtStaticVare = Landaro.DAL.DBVareFunc.GetVareNewList(Landaro.Utilities.active_status.active);
                                Landaro.Utilities.GlobalVar._dsStaticVare.Tables.Add(Landaro.Utilities.GlobalVar._dtStaticVare);
                                Landaro.Utilities.GlobalVar._dsStaticVare.AcceptChanges();
                            }
                            HideLoadingForm();

                            DialogResult searchResult = DialogResult.None;
                            // The search result counts only when the dialog reports OK; any other
                            // result leaves selected empty, so ApplySearchResult does nothing.
                            string found = Landaro.Functions.F5_search.search_of_products(tbVareNrEdit.Text, ref searchResult, ThisName);
                            if (searchResult == DialogResult.OK)
                                selected = found;

                            ApplySearchResult(selected, e, "Varenummer");
                            searchForm.Dispose();
                        }
                        else if (rowType == "Finans")
                        {
                            ShowLoadingForm("Indlæser.. [ Konti ]..");
                            // Finance accounts are loaded once per form and reloaded only while
                            // the cached table is empty.
                            if (_dtFinans.Rows.Count == 0)
                                _dtFinans = Landaro.DAL.db_finance_accounts_func.get_all_finance_accounts(false, false, false, conn.da);
                            HideLoadingForm();

                            // The dialog shows five columns. Every column but the blocked flag is
                            // searchable, and the typed number pre-fills the first search box.
                            searchForm._dtValgFra = _dtFinans;
                            searchForm._field1_name = "KontoNr";
                            searchForm._field1_title = "Konto Nr";
                            searchForm._field1_search = true;
                            searchForm._field1_width = 100;
                            searchForm._field2_name = "Beskrivelse";
                            searchForm._field2_title = "Beskrivelse";
                            searchForm._field2_search = true;
                            searchForm._field2_width = 195;
                            searchForm._field3_name = "KontoType";
                            searchForm._field3_title = "Kontotype";
                            searchForm._field3_search = true;
                            searchForm._field3_width = 100;
                            searchForm._field4_name = "Momskode";
                            searchForm._field4_title = "Momskode";
                            searchForm._field4_search = true;
                            searchForm._field4_width = 100;
                            searchForm._field5_name = "Blocked";
                            searchForm._field5_title = "Spærret";
                            searchForm._field5_search = false;
                            searchForm._field5_width = 80;
                            searchForm.tbx_search_col1.Text = tbVareNrEdit.Text;
                            searchForm.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;
                            searchForm.empty_grid = false;
                            searchForm.use_single_search_field = Landaro.Parameters.generally_settings.F5_single_search_field;

                            // The value taken is the one in cell index 1 of the row active when
                            // the dialog closes with OK.
                            if (searchForm.ShowDialog() == DialogResult.OK)
                                selected = searchForm.gridValgFrom.ActiveRow.Cells[1].Value.ToString();

                            ApplySearchResult(selected, e, "Kontonummer");
                            searchForm.Dispose();
                        }
                    }
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    buCancel.PerformClick();
                }
            }
        }

        /// <summary>
        /// Leaving the field recalculates the line total and clears _VareNrBefore, so the next
        /// entry starts with no saved number.
        /// </summary>
        private void tbVareNrEdit_Leave(object sender, EventArgs e)
        {
            ShowError(false, "");
            CalculateLine(BuyOrderNew_Dev.cal_line_approach.total);
            _VareNrBefore = "";
        }

        /// <summary>
        /// Edits the line description in a note form opened with the current description and the
        /// cursor at the start. The returned string is always empty; the text reaches the caller
        /// through tbBetegnelse_line and the grid cell.
        /// </summary>
        private string note_dialog_popup()
        {
            string result = "";
            Landaro.Functions.NotatForm noteForm = new Landaro.Functions.NotatForm(Landaro.Utilities.fixed_texts.purchase_line);
            noteForm.tbNotat.Text = gridLines.ActiveRow.Cells["Betegnelse"].Value.ToString();
            noteForm.tbNotat.Select(0, 0);

            if (noteForm.ShowDialog() == DialogResult.OK)
            {
                tbBetegnelse_line.Text = noteForm.tbNotat.Text;
                if (gridLines.ActiveRow != null)
                    gridLines.ActiveRow.Cells["Betegnelse"].Value = noteForm.tbNotat.Text;

                // For text lines, focus tabs on only when the external-type field and its tab
                // setting are on and both the project and work-order modules are licensed.
                // Otherwise the line is saved at once.
                if (cbLinjeType.Text == "Tekst")
                {
                    if (Landaro.Parameters.creditor_settings.external_type_field
                        && Landaro.Parameters.creditor_settings.external_type_field_tab
                        && Landaro.Utilities.LicenseUtils.ModProjekt
                        && Landaro.Utilities.LicenseUtils.ModArbejdsordre)
                        SendKeys.Send("{TAB}");
                    else
                        buSave.PerformClick();
                }
                else
                {
                    SendKeys.Send("{TAB}");
                }
            }

            noteForm.Dispose();
            return result;
        }

        /// <summary>
        /// Same note dialog as note_dialog_popup, but on OK it only writes the grid cell. It leaves
        /// the textbox and focus alone and also returns an empty string.
        /// </summary>
        private string _note_dialog_popup()
        {
            string result = "";
            Landaro.Functions.NotatForm noteForm = new Landaro.Functions.NotatForm(Landaro.Utilities.fixed_texts.purchase_line);
            noteForm.tbNotat.Text = gridLines.ActiveRow.Cells["Betegnelse"].Value.ToString();
            noteForm.tbNotat.Select(0, 0);

            if (noteForm.ShowDialog() == DialogResult.OK)
                gridLines.ActiveRow.Cells["Betegnelse"].Value = noteForm.tbNotat.Text;

            noteForm.Dispose();
            return result;
        }
    }
}
