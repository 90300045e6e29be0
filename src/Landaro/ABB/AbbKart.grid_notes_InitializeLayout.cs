/*
 * Event handlers for the AbbKart form that cover five areas: the notes grid (layout, saving,
 * delete and Ctrl+N keys), the line text box (tooltip and Ctrl+F fixed-text lookup), drag
 * reordering of the line grid that writes the new order back to AbbLines.line_no, product-number
 * and type lookups that fill the price, quantity, discount, total and cost fields, and tab
 * switching that enables the search tool and the card or line controls. The product paths share
 * state: accepted_product_no and accepted_product_text are stored on Enter and compared on Leave
 * or commit, so a field that has not changed is not processed again. GlobalVar._dsStaticVare's
 * VARE table holds the product rows used by every lookup, and the F5 path loads it when that table
 * is absent. _dtDebitorOne supplies the sales price code only when it holds exactly one row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SplashScreen;
using ToolLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.BusinessLogic;

namespace Landaro.ABB
{
    public partial class AbbKart : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the notes grid layout in two passes: first every column of band 0 is hidden and
        /// made activate-only, then exactly three columns are shown again with caption, width, left
        /// alignment and a visible position.
        /// </summary>
        private void grid_notes_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int v_pos = 0;
            var _with1 = grid_notes.DisplayLayout.Bands[0];

            // Hiding all columns first means any column added to the bound notes table stays
            // invisible unless it is configured below; each column is also assigned to
            // GridFilter.default_filter in turn.
            for (int Counter = 0; Counter <= (_with1.Columns.Count - 1); Counter++)
            {
                _with1.Columns[Counter].Hidden = true;
                GridFilter.default_filter = _with1.Columns[(int)Counter];
                _with1.Columns[Counter].CellActivation = Activation.ActivateOnly;
            }
            // v_pos is raised before each shown column, so c_date gets position 1, text 2 and
            // longtext 3, and the three appear in that order whatever order the data source uses.
            v_pos += 1;
            _with1.Columns["c_date"].Header.Caption = "Dato";
            _with1.Columns["c_date"].Width = 100;
            _with1.Columns["c_date"].Header.VisiblePosition = v_pos;
            _with1.Columns["c_date"].Hidden = false;
            _with1.Columns["c_date"].CellAppearance.TextHAlign = HAlign.Left;

            v_pos += 1;
            _with1.Columns["text"].Header.Caption = "Title";
            _with1.Columns["text"].Width = 200;
            _with1.Columns["text"].Header.VisiblePosition = v_pos;
            _with1.Columns["text"].Hidden = false;
            _with1.Columns["text"].CellAppearance.TextHAlign = HAlign.Left;
            
            v_pos += 1;
            _with1.Columns["longtext"].Header.Caption = "Tekst";
            _with1.Columns["longtext"].Width = 350;
            _with1.Columns["longtext"].Header.VisiblePosition = v_pos;
            _with1.Columns["longtext"].Hidden = false;
            _with1.Columns["longtext"].CellAppearance.TextHAlign = HAlign.Left;

            Functions.ultragrid.set_grid_override_settings(grid_notes, true, true, true, false);//override settings...
        }

        /// <summary>
        /// Runs after a row's edits are committed to the grid and saves the bound notes data
        /// through DoInsertUpdateCancel with the "save" action and the TextArchiv table name, so
        /// each finished row edit is written at once.
        /// </summary>
        private void grid_notes_AfterRowUpdate(object sender, RowEventArgs e)
        {
            UltraGridRow _selectedRow = e.Row;
            DbFunctionsAll.DoInsertUpdateCancel("save", _bsnotes, _dsnotes, "TextArchiv");
        }

        /// <summary>
        /// Calls add_empty_row whenever the row being activated is the add row, the template add
        /// row, or an unmodified template add row.
        /// </summary>
        private void grid_notes_BeforeRowActivate(object sender, RowEventArgs e)
        {
            if (e.Row.IsAddRow || e.Row.IsTemplateAddRow || e.Row.IsUnmodifiedTemplateAddRow)
                add_empty_row();
        }

        /// <summary>
        /// Handles two keys on the notes grid: Delete is allowed through only when a cell is being
        /// edited or exactly one row is selected, and Ctrl+N opens the note dialog when the active
        /// cell is in the longtext column.
        /// </summary>
        private void grid_notes_KeyDown(object sender, KeyEventArgs e)
        {
            string _f5_searchtext = "";
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                // The delete checks run only for an active row whose Index is not -1; in every
                // other case the Delete key is left unhandled and passes on unchanged.
                if (grid_notes.ActiveRow != null && grid_notes.ActiveRow.Index != -1)
                {
                    // While a cell is in edit mode, Delete must reach the cell editor so it
                    // removes text instead of being blocked.
                    if (grid_notes.ActiveCell != null && grid_notes.ActiveCell.IsInEditMode)
                    {
                        e.Handled = false;
                    }
                    else if (grid_notes.ActiveRow != null && grid_notes.Selected.Rows.Count == 1)
                    {
                        // With exactly one selected row the key is left unhandled, so the grid's
                        // own row delete goes ahead.
                        e.Handled = false;
                    }
                    else
                    {
                        // Any other case, for example an active row with no row selection, shows a
                        // notice that the row must be fully selected, and Handled = true stops the
                        // grid from deleting anything.
                        MessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        e.Handled = true;
                    }
                }
            }
            else if (e.Control && e.KeyCode == Keys.N)
            {
                e.SuppressKeyPress = true;//get rid of annoying beep
                if (grid_notes.ActiveCell != null)
                {
                    // Only the longtext column opens the note popup; Ctrl+N on any other cell is
                    // swallowed and does nothing.
                    if (grid_notes.ActiveCell.Column.Key == "longtext")
                    {
                        note_dialog_popup();
                    }
                }
            }
        }

        /// <summary>
        /// Shows the newly active note in tbx_full_text as its text value, a newline and its
        /// longtext value; for example "Call" and "Ring back Monday" become two lines, and a DBNull
        /// cell adds an empty string.
        /// </summary>
        private void grid_notes_AfterRowActivate(object sender, EventArgs e)
        {
            UltraGridRow _selectedRow = grid_notes.ActiveRow;
            tbx_full_text.Value = _selectedRow.Cells["text"].Value + System.Environment.NewLine + _selectedRow.Cells["longtext"].Value;
        }
        /// <summary>
        /// Each change of the line text puts the whole text into tbTekst's tooltip, so long text
        /// can be read on hover, and then repaints the line description.
        /// </summary>
        private void tbTekst_ValueChanged(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo _info = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo();
            _info.ToolTipTitle = "";
            _info.ToolTipText = tbTekst.Text;
            Tool_tip.SetUltraToolTip(tbTekst, _info);
            paint_line_description();
        }

        /// <summary>
        /// Ctrl+F in the line text box loads the fixed texts inside a small wait form, closes it,
        /// and then opens the fixed-text search; a confirmed, non-empty choice replaces tbTekst's
        /// text.
        /// </summary>
        private void tbTekst_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                // SuppressKeyPress keeps the F from being typed into the text box.
                e.SuppressKeyPress = true;
                if (tbTekst.Focused)
                {
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show(); //to be able to refresh it.. 
                    _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Indlæser.. [ Faste tekster ]..", 500);
                    // The connection is created only for the fixed-text query and disposed by the
                    // using block when the handler finishes.
                    using (db_conn _db = new db_conn())
                    {
                        // The argument 5 is passed unchanged to Get_form_fixed_texts together with
                        // the connection's data adapter.
                        DataTable _dtfast_texts = db_text_archiv_func.Get_form_fixed_texts(5, _db.da);
                        _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        // The wait form is closed and disposed before the search dialog opens, so
                        // only the dialog is shown while the user chooses.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        DialogResult _myResult = new DialogResult();
                        string _f5_searchtext = "";
                        _f5_searchtext = F5_search.search_of_fixed_text(_dtfast_texts, "", ref _myResult, "Text");
                        // Cancelling the dialog, or confirming with an empty result, leaves the
                        // existing text untouched.
                        if (_myResult == System.Windows.Forms.DialogResult.OK)
                        {
                            if (_f5_searchtext != "")
                            {
                                // Focus is put back on tbTekst before the text is set, so the new
                                // text lands in the control the user is working in.
                                tbTekst.Focus();
                                this.ActiveControl = tbTekst;
                                tbTekst.Text = _f5_searchtext;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts a move drag whose data object is the grid's current SelectedRowsCollection;
        /// gridLinjer_DragDrop reads that same type back out.
        /// </summary>
        private void gridLinjer_SelectionDrag(object sender, System.ComponentModel.CancelEventArgs e)
        {
            gridLinjer.DoDragDrop(gridLinjer.Selected.Rows, DragDropEffects.Move);
        }

        /// <summary>
        /// Drops the dragged rows at the row under the pointer and then renumbers every row's
        /// line_no to its new grid index, writing each row through DoUpdate; a drop that does not
        /// land on a row does nothing.
        /// </summary>
        private void gridLinjer_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            int index;
            // DragEventArgs gives screen coordinates, so they are converted to grid client
            // coordinates before the hit test.
            UIElement element = gridLinjer.DisplayLayout.UIElement.ElementFromPoint(gridLinjer.PointToClient(new System.Drawing.Point(e.X, e.Y)));
            // GetContext with true also searches parent elements, so a drop on a cell or other
            // child element still resolves to its row.
            UltraGridRow row = element.GetContext(typeof(UltraGridRow), true) as UltraGridRow;

            if (row != null)
            {
                index = row.Index;
                SelectedRowsCollection selectedRows = (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection));
                foreach (UltraGridRow selectedRow in selectedRows)
                {
                    // Each selected row is moved to the target row's index taken before the move,
                    // and the whole list is renumbered after each move.
                    gridLinjer.Rows.Move(selectedRow, index);                    

                    // Renumbering follows the visible grid order: after a move the rows get
                    // line_no 0, 1, 2 and so on, in the order they now appear.
                    foreach (UltraGridRow _gridrow in gridLinjer.Rows)
                    {
                        DataRow _cardrow = (_gridrow.ListObject as DataRowView).Row;
                        // The grid row's underlying DataRow is located by IndexOf in AbbLines, so
                        // the line_no change and DoUpdate address that same row by its position in
                        // the table.
                        int _row = _dsAbbCard.Tables["AbbLines"].Rows.IndexOf(_cardrow);
                        _dsAbbCard.Tables["AbbLines"].Rows[_row]["line_no"] = _gridrow.Index;
                        int _opdateret = DbFunctionsAll.DoUpdate(_dsAbbCard.Tables["AbbLines"], _row);
                    }
                    // AcceptChanges runs after the per-row DoUpdate calls and marks the edited
                    // rows as unchanged in the DataSet, and refresh then reloads the display.
                    _dsAbbCard.Tables["AbbLines"].AcceptChanges();
                    refresh();
                }
            }
        }

        /// <summary>
        /// Always allows a move while dragging and scrolls the line grid one line when the pointer
        /// is within 20 pixels of the top or bottom edge; for a 300-pixel grid, Y 10 scrolls up, Y
        /// 285 scrolls down and Y 150 does nothing.
        /// </summary>
        private void gridLinjer_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            UltraGrid _grid = sender as UltraGrid;
            Point _point = _grid.PointToClient(new Point(e.X, e.Y));
            if (_point.Y < 20)
                gridLinjer.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
            else
                if (_point.Y > _grid.Height - 20)
                    gridLinjer.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
        }

        /// <summary>
        /// Passes the column chooser event on to GridColumnChooser with the display-lines grid, the
        /// lines grid, the form name and df_grid_display_lines.
        /// </summary>
        private void gridLinjer_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_lines, gridLinjer, Name, e, df_grid_display_lines);
        }

        /// <summary>
        /// Toggling the price-from-product checkbox recalculates the prices through
        /// cbPriceFromVare_set_Visible_prices, which calls upd_prices.
        /// </summary>
        private void cbPriceFromVare_CheckedChanged(object sender, EventArgs e)
        {
            cbPriceFromVare_set_Visible_prices();
        }

        private void cbPriceFromVare_set_Visible_prices()
        {
            upd_prices();
        }

        /// <summary>
        /// F5 in an editable, focused product number box opens the product search, and a confirmed
        /// choice fills the line from that product; Return and Tab lead to no action in this
        /// handler.
        /// </summary>
        private void tbVareNummer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (tbVareNummer.Focused) { };
            }
            else if (e.KeyCode == Keys.F5)
            {
                string _f5_searchtext = "";
                if (tbVareNummer.Focused && tbVareNummer.ReadOnly == false)
                {
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show(); //to be able to refresh it.. 
                    _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);
                    // The product cache is rebuilt only when the VARE table is missing: a new
                    // DataSet receives the list of active products, and later lookups reuse it.
                    if (!GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                    {
                        GlobalVar._dsStaticVare = new DataSet();
                        GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.aktiv);
                        GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                        GlobalVar._dsStaticVare.AcceptChanges();
                    }
                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    DialogResult _myResult = new DialogResult();
                    // The search starts from the current product number text and is given the
                    // form's Name.
                    string _search_result = F5_search.search_of_products(tbVareNummer.Text, ref _myResult, Name);
                    if (_myResult == System.Windows.Forms.DialogResult.OK)
                    {
                        // A result is taken only when the dialog returns OK and the result is
                        // non-empty; otherwise _f5_searchtext stays empty and nothing below runs.
                        if (_search_result != "") _f5_searchtext = _search_result;
                    }
                    
                    if (_f5_searchtext != "")
                    {
                        tbVareNummer.Text = _f5_searchtext;
                        // The chosen number is looked up in the cached VARE table; if no row is
                        // found, the fields are left as they are.
                        DataRow _vareRow = GetVareNummerRowFromDataTable(GlobalVar._dsStaticVare.Tables["VARE"], tbVareNummer.Text);
                        if (_vareRow != null)
                        {
                            decimal _salgspris = 0;
                            string _salgsprisKode = "";
                            // The customer's sales price code is used only when exactly one debtor
                            // row is loaded; otherwise an empty code is passed to GetPrisVare.
                            if (_dtDebitorOne.Rows.Count == 1)
                            {
                                _salgsprisKode = _dtDebitorOne.Rows[0]["SalgPrisKode"].ToString();
                            }
                            GlobalFunctions gl_func = new GlobalFunctions();
                            _salgspris = gl_func.GetPrisVare(tbVareNummer.Text, _salgsprisKode);
                            gl_func.Dispose();
                            decimal _cost_price = 0;
                            // TryParse leaves 0 when a value does not parse, so an empty cost,
                            // price or quantity counts as zero.
                            decimal.TryParse(_vareRow["StdKost"].ToString(), out _cost_price);
                            decimal _linjePris = 0, _linjeAntal = 0;
                            decimal.TryParse(tbPris.Value.ToString(), out _linjePris);
                            decimal.TryParse(tbAntal.Value.ToString(), out _linjeAntal);

                            // A line with no price yet is filled from the product: price, quantity
                            // 1, a total equal to the price, and the standard cost; for example a
                            // product price of 125 gives quantity 1 and total 125.
                            if (_linjePris == 0)
                            {
                                tbPris.Value = _salgspris;
                                tbPris.Text = tbPris.Value.ToString();
                                tbAntal.Value = 1.00m;
                                tbAntal.Text = tbAntal.Value.ToString();
                                tbIalt.Value = 1.00m * _salgspris;
                                tbIalt.Text = tbIalt.Value.ToString();
                                tbCostPrice.Value = _cost_price;
                                tbCostPrice.Text = tbCostPrice.Value.ToString();
                            }
                            else if (_linjePris != 0 )
                            {
                                // An existing price is replaced only when the product price is
                                // positive and different, and only if the user answers Yes; the
                                // quantity is kept or set to 1 when it is zero, so quantity 3 at a
                                // new price of 40 gives a total of 120.
                                if (_salgspris > 0 && _salgspris != _linjePris)
                                {
                                    if (MessageBoxLandaro.Show("Pristjek!", "Varepris:" + _salgspris.ToString("#,##0.00") + System.Environment.NewLine + "Prisen fra den valgte vare er forskellig fra prisen på denne linje" + System.Environment.NewLine + "Vil du skrifte prisen angivet på vare?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        tbPris.Value = _salgspris;
                                        tbPris.Text = tbPris.Value.ToString();
                                        tbAntal.Value = (_linjeAntal != 0 ? _linjeAntal : 1.00m);
                                        tbAntal.Text = tbAntal.Value.ToString();
                                        tbIalt.Value = (_linjeAntal != 0 ? _linjeAntal : 1.00m) * _salgspris;
                                        tbIalt.Text = tbIalt.Value.ToString();
                                        tbCostPrice.Value = _cost_price;
                                        tbCostPrice.Text = tbCostPrice.Value.ToString();
                                    }
                                }
                            }
                            // An empty text box takes the product name, and a different existing
                            // text is replaced only if the user confirms.
                            if (tbTekst.Text == "")
                            {
                                tbTekst.Text = _vareRow["Navn"].ToString();
                            }
                            else if (tbTekst.Text != _vareRow["Navn"].ToString())
                            {
                                if (MessageBoxLandaro.Show("Forskellige tekster", "Nuværende tekst er " + tbTekst.Text + System.Environment.NewLine + "Skal tekst ændres til" + System.Environment.NewLine + _vareRow["Navn"].ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                    tbTekst.Text = _vareRow["Navn"].ToString();
                            }
                            // When the key was not Tab, a Tab keystroke is sent so focus moves on
                            // to the next control.
                            if (e.KeyCode != Keys.Tab)//den kommer tilbage på samme kolonne så alligevel...
                                SendKeys.Send("{TAB}");
                        }
                    }
                }
            }
        }

        private void tbVareNummer_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The number present on entry counts as accepted; on leaving, the field is checked only if
        /// the user changed it.
        /// </summary>
        private void tbVareNummer_Enter(object sender, EventArgs e)
        {
            accepted_product_no = tbVareNummer.Text;
        }

        /// <summary>
        /// Leave passes a null key, which never equals Tab, so a successful check always sends a
        /// Tab.
        /// </summary>
        private void tbVareNummer_Leave(object sender, EventArgs e)
        {
            tbVareNummer_check_on_leave(null);
        }

        /// <summary>
        /// Validates a changed product number on leaving: it does so only when the text is
        /// non-empty, differs from the value on entry, and the price-from-product box is not
        /// checked; an unknown number is reported and reverted, and a known one fills the line.
        /// </summary>
        private void tbVareNummer_check_on_leave(Keys? key_pressed)
        {
            if (tbVareNummer.Text != "" && accepted_product_no != tbVareNummer.Text & !(cbPriceFromVare.CheckState == CheckState.Checked))
            {
                if (!GetVareNummerFromDataTable(GlobalVar._dsStaticVare.Tables["VARE"], tbVareNummer.Text))
                {
                    MessageBoxLandaro.Show("Varenummer " + tbVareNummer.Text + " findes ikke!", "");
                    // Reverting to the accepted number also stops the same invalid value from
                    // being checked again on the next Leave.
                    tbVareNummer.Text = accepted_product_no;
                }
                else
                {
                    DataRow _vareRow = GetVareNummerRowFromDataTable(GlobalVar._dsStaticVare.Tables["VARE"], tbVareNummer.Text);
                    if (_vareRow != null)
                    {
                        decimal _salgspris = 0;
                        string _salgsprisKode = "";
                        if (_dtDebitorOne.Rows.Count == 1)
                        {
                            _salgsprisKode = _dtDebitorOne.Rows[0]["SalgPrisKode"].ToString();
                        }
                        GlobalFunctions gl_func = new GlobalFunctions();
                        _salgspris = gl_func.GetPrisVare(tbVareNummer.Text, _salgsprisKode);
                        gl_func.Dispose();
                        decimal _cost_price = 0;
                        decimal.TryParse(_vareRow["StdKost"].ToString(), out _cost_price);
                        decimal _linjePris = 0, _linjeAntal = 0;
                        decimal.TryParse(tbPris.Value.ToString(), out _linjePris);
                        decimal.TryParse(tbAntal.Value.ToString(), out _linjeAntal);
                        
                        // The same fill rules as the F5 path apply here, and this path also resets
                        // the discount to 0 whenever the price is taken from the product.
                        if (_linjePris == 0)
                        {
                            tbPris.Value = _salgspris;
                            tbPris.Text = tbPris.Value.ToString();
                            tbAntal.Value = 1.00m;
                            tbAntal.Text = tbAntal.Value.ToString();
                            tbIalt.Value = 1.00m * _salgspris;
                            tbIalt.Text = tbIalt.Value.ToString();
                            tbRabat.Value = 0.00m;
                            tbRabat.Text = tbRabat.Value.ToString();
                            tbCostPrice.Value = _cost_price;
                            tbCostPrice.Text = tbCostPrice.Value.ToString();
                        }
                        else if (_linjePris != 0 )
                        {
                            // The price question appears only when the product price is positive
                            // and differs from the line price; answering No keeps price, quantity,
                            // discount and cost unchanged.
                            if (_salgspris > 0 && _salgspris != _linjePris)
                            {
                                if (MessageBoxLandaro.Show("Pristjek!", "Varepris:" + _salgspris.ToString("#,##0.00") + System.Environment.NewLine + "Prisen fra den valgte vare er forskellig fra prisen på denne linje" + System.Environment.NewLine + "Vil du skrifte prisen angivet på vare?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    tbPris.Value = _salgspris;
                                    tbPris.Text = tbPris.Value.ToString();
                                    tbAntal.Value = (_linjeAntal != 0 ? _linjeAntal : 1.00m);
                                    tbAntal.Text = tbAntal.Value.ToString();
                                    tbIalt.Value = (_linjeAntal != 0 ? _linjeAntal : 1.00m) * _salgspris;
                                    tbIalt.Text = tbIalt.Value.ToString();
                                    tbRabat.Value = 0.00m;
                                    tbRabat.Text = tbRabat.Value.ToString();
                                    tbCostPrice.Value = _cost_price;
                                    tbCostPrice.Text = tbCostPrice.Value.ToString();
                                }
                            }
                        }
                        if (tbTekst.Text == "")
                        {
                            tbTekst.Text = _vareRow["Navn"].ToString();
                        }
                        else if (tbTekst.Text != _vareRow["Navn"].ToString())
                        {
                            if (MessageBoxLandaro.Show("Forskellige tekster", "Nuværende tekst er " + tbTekst.Text + System.Environment.NewLine + "Skal tekst ændres til" + System.Environment.NewLine + _vareRow["Navn"].ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                tbTekst.Text = _vareRow["Navn"].ToString();
                        }
                        // Tab keys are compared as a nullable value, so the null passed from Leave
                        // counts as not-Tab.
                        if (key_pressed != (Keys?)Keys.Tab)//den kommer tilbage på samme kolonne så alligevel...
                            SendKeys.Send("{TAB}");
                    }
                }
            }
        }

        /// <summary>
        /// Remembers the line text on entering the type combo, so cbType_Commit can tell whether
        /// the text already matches.
        /// </summary>
        private void cbType_Enter(object sender, EventArgs e)
        {
            accepted_product_text = tbTekst.Text;
        }

        /// <summary>
        /// Choosing another type clears the remembered text, so the next commit runs unless tbTekst
        /// is empty too.
        /// </summary>
        private void cbType_ValueChanged(object sender, EventArgs e)
        {
            accepted_product_text = "";
        }

        private void cbType_Leave(object sender, EventArgs e)
        {
            cbType_Commit();
        }

        private void cbType_SelectionChangeCommitted(object sender, EventArgs ec)
        {
            cbType_Commit();
        }

        /// <summary>
        /// Applies the selected type's product to the line: it clears tbTypeVareNr, finds the type
        /// row whose Id equals the combo value, shows its product number and, when that product
        /// exists, sets the price, quantity, discount, total, cost and, with confirmation, the
        /// text.
        /// </summary>
        private void cbType_Commit()
        {
            if (accepted_product_text != tbTekst.Text)
            {
                tbTypeVareNr.Text = "";
                int _trowId = 0;
                // A null or non-numeric combo value parses to 0, and any value of 0 or less skips
                // the lookup but still leaves tbTypeVareNr cleared.
                int.TryParse(Convert.ToString(cbType.Value), out _trowId);
                if (_trowId > 0)
                {
                    // Every row of _dtAbbTypes is scanned, and each row whose Id matches is
                    // applied.
                    foreach (DataRow _dr in _dtAbbTypes.Rows)
                    {
                        int _RowId = 0;
                        int.TryParse(_dr["Id"].ToString(), out _RowId);
                        if (_trowId == _RowId)
                        {
                            string _Varenr = _dr["VareNr"].ToString();
                            tbTypeVareNr.Text = _Varenr;
                            if (_Varenr != "")
                            {
                                DataRow _vareRow = GetVareNummerRowFromDataTable(GlobalVar._dsStaticVare.Tables["VARE"], _Varenr);
                                if (_vareRow != null)
                                {
                                    decimal _salgspris = 0;
                                    string _salgsprisKode = "";
                                    if (_dtDebitorOne.Rows.Count == 1)
                                    {
                                        _salgsprisKode = _dtDebitorOne.Rows[0]["SalgPrisKode"].ToString();
                                    }
                                    GlobalFunctions gl_func = new GlobalFunctions();
                                    _salgspris = gl_func.GetPrisVare(_Varenr, _salgsprisKode);
                                    gl_func.Dispose();
                                    decimal _iAlt = 0;
                                    decimal _Pris = 0;
                                    decimal.TryParse(tbPris.Value.ToString(), out _Pris);
                                    decimal _cost_price = 0;
                                    decimal.TryParse(_vareRow["StdKost"].ToString(), out _cost_price);
                                    decimal _rabat = 0;
                                    decimal.TryParse(tbRabat.Value.ToString(), out _rabat);
                                    decimal _antal = 0;
                                    decimal.TryParse(tbAntal.Value.ToString(), out _antal);
                                    // A zero or unparsable quantity becomes 1, so a type chosen on
                                    // an empty line is priced for one unit.
                                    if (_antal == 0)
                                        _antal = 1.00m;
                                    // The discount is a percentage of quantity times price;
                                    // quantity 2 at 100 with 10 gives 200 - 20 = 180, and quantity
                                    // 2 at -50 with 10 gives -100 - (-10) = -90.
                                    _iAlt = (_antal * _salgspris) - ((_antal * _salgspris) * _rabat / 100);   //Pris både positivt og negativt skal rabat trækkes fra.

                                    // Here the price is always taken from the product without
                                    // asking, and the discount already on the line is kept.
                                    tbPris.Value = _salgspris;
                                    tbPris.Text = tbPris.Value.ToString();
                                    tbAntal.Value = _antal;
                                    tbAntal.Text = tbAntal.Value.ToString();
                                    tbRabat.Value = _rabat;
                                    tbRabat.Text = tbRabat.Value.ToString();
                                    tbIalt.Value = _iAlt;
                                    tbIalt.Text = tbIalt.Value.ToString();
                                    tbCostPrice.Value = _cost_price;
                                    tbCostPrice.Text = tbCostPrice.Value.ToString();
                                    if (tbTekst.Text == "")
                                    {
                                        tbTekst.Text = _vareRow["Navn"].ToString();
                                    }
                                    else if (tbTekst.Text != _vareRow["Navn"].ToString())
                                    {
                                        if (MessageBoxLandaro.Show("Forskellige tekster", "Nuværende tekst er:" + System.Environment.NewLine + tbTekst.Text + System.Environment.NewLine + System.Environment.NewLine + "Skal tekst ændres til:" + System.Environment.NewLine + _vareRow["Navn"].ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                        {
                                            tbTekst.Text = _vareRow["Navn"].ToString();
                                        }
                                        // After the text question, the current text is stored as
                                        // accepted, so a later Leave without further changes does
                                        // not ask again.
                                        accepted_product_text = tbTekst.Text;
                                    }
                                }
                                else
                                {
                                    // A product number on the type that has no row in the product
                                    // cache is reported, and the line fields are left unchanged.
                                    MessageBoxLandaro.Show("Type Varenummer", "Vare [" + _Varenr + "] på typen [" + cbType.Text + "]" + System.Environment.NewLine + "findes ikke eller er inaktiv.", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                }
                            }
                            else
                            {

                            }
                        }
                    }
                }
            }
        }
        

        /// <summary>
        /// On tab changes, the toolbar search tool is enabled with the F5 shortcut only on the
        /// first tab of mcTab; tabs 0 and 1 enable the card and disable line editing, tab 2 does
        /// the reverse, and other tabs, or no selected tab, leave both as they were.
        /// </summary>
        private void tcAbbCards_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index == 0)
            {
                ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.F5;
            }
            else
            {
                ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.None;
            }
            if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index == 0)
            {
                AbbEnable("enable");
                AbbLineEnable("disable");
            }
            else if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index == 1)
            {
                AbbEnable("enable");
                AbbLineEnable("disable");
            }
            else if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index == 2)
            {
                AbbEnable("disable");
                AbbLineEnable("enable");
            }
        }
    }
}
