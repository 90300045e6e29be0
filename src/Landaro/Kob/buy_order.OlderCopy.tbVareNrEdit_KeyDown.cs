/*
 * Keyboard and focus handlers for the row edit panel of the purchase order line grid, where a line
 * is entered as Vare (item number), Finans (account number) or another type. tbVareNrEdit_KeyDown
 * checks an entered number against the stored VareNr of the current PurchLine_TMP row and calls
 * InsertThisItem only when the number is new or changed; on failure it offers an F5 lookup. The
 * other handlers walk the user through description, quantity, price, discount and project fields,
 * where Enter usually sends a TAB, F3 saves and Escape cancels. Leave handlers check values and
 * call CalculateLine, and the project combo reloads its budget list only when the project changes
 * between Enter and Leave.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Media;

using Landaro.Utilities;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Reports;
using FastReport;
using FastReport.Data;
using FastReport.Utils;


using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;

using System.Linq;

using System.Data.Common;

using Infragistics.Win.UltraWinEditors.UltraWinCalc;

using SelectSearchFromGridForm_3 = GlobalFormLib.SelectSearchFromGridForm_3;
namespace Landaro.Kob
{
    public partial class buy_order : Form
    {
        #region eventHandling
        private void tbVareNrEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // The db_conn wrapper stays open for the whole handler and is disposed when it
            // returns; only the Finans F5 lookup uses it, passing db.da to the account query.
            using (db_conn db = new db_conn(this.Name))
            {
                // Enter, Tab and F3 all confirm the number, and they differ only in where focus
                // goes next. F5 opens a lookup and Escape cancels the edit; any other key falls
                // through untouched.
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return ||
                    e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return ||
                    e.KeyCode == Keys.Tab || e.KeyCode == Keys.F3)
                {
                    #region LinjeType Vare
                    // The line type is read from the cbLinjeType combo here, while the F5 branch
                    // below reads it from the LinieType cell of the active grid row.
                    if (cbLinjeType.Text == "Vare")
                    {
                        // Validation runs only while the row edit template is open and the number
                        // box itself has focus, so keys routed here from elsewhere do nothing.
                        if (rowEditTemplateLine.IsShown)
                        {
                            var gridcell = gridLines.ActiveCell;
                            if (tbVareNrEdit.Focused)
                            {
                                if (tbVareNrEdit.Text != "")
                                {
                                    // _VareNrBefore is cleared first so that, if the current row
                                    // is not in the table, the comparison below treats the number
                                    // as changed.
                                    _VareNrBefore = "";
                                    ShowError(false, "");
                                    // IndexOf returns -1 when the bound row is not part of
                                    // PurchLine_TMP, and that counts as a new line needing
                                    // insertion.
                                    DataRow dr = ((DataRowView)_bsLines.Current).Row;
                                    int index = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(dr);
                                    if (index >= 0)
                                    {
                                        _VareNrBefore = _dsLines.Tables["PurchLine_TMP"].Rows[index]["VareNr"].ToString();
                                    }
                                    // Example: the row already holds VareNr 1001. Typing 1001
                                    // again skips the insert and just moves on, while typing 1002
                                    // calls InsertThisItem. If that fails, the box is restored to
                                    // 1001.
                                    if (index < 0 || _VareNrBefore != tbVareNrEdit.Text)
                                    {
                                        // InsertThisItem returns true when the typed number was
                                        // accepted for the line; false leads to the not-found
                                        // path.
                                        if (InsertThisItem())
                                        {
                                            _VareNrBefore = "";
                                            // For Tab nothing is sent, because the key's own focus
                                            // move already takes the user to the next field.
                                            if (e.KeyCode != Keys.Tab)
                                            {
                                                // F3 moves focus to the save button instead of the
                                                // next field. That also raises this box's Leave,
                                                // which recalculates the line.
                                                if (e.KeyCode == Keys.F3)
                                                    buSave.Focus();
                                                else
                                                    SendKeys.Send("{TAB}");
                                            }
                                        }
                                        else
                                        {
                                            // Marking the key handled keeps Enter or Tab from
                                            // doing its normal work while the unknown number is
                                            // being reported.
                                            e.Handled = true;
                                            ShowError(true, "Varenummer " + tbVareNrEdit.Text + " findes ikke!");
                                            // A Yes answer starts the item search by sending F5.
                                            // Because the box still has focus, this handler runs
                                            // again and takes the F5 branch.
                                            if (MessageBox.Show("Vil du søge i varekartotek?", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                            {
                                                ShowError(false, "");
                                                SendKeys.Send("{F5}");
                                            }
                                            else
                                            {
                                                ShowError(false, "");
                                                // A No answer puts back the number stored on the
                                                // row, or an empty string for a new row, and selects
                                                // it so the user can overtype it.
                                                tbVareNrEdit.Text = _VareNrBefore;
                                                tbVareNrEdit.SelectAll();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (e.KeyCode != Keys.Tab)
                                        {
                                            if (e.KeyCode == Keys.F3)
                                                buSave.Focus();
                                            else
                                                SendKeys.Send("{TAB}");
                                        }
                                    }
                                }
                                else if (tbVareNrEdit.Text == "")
                                {
                                    // An empty number is rejected for item lines. The box keeps
                                    // focus, and the text is reset to the current _VareNrBefore
                                    // value, which after a Leave is empty.
                                    ShowError(true, "Varenummer skal tastes på linjetype vare!");
                                    tbVareNrEdit.Focus();
                                    tbVareNrEdit.Text = _VareNrBefore;
                                    tbVareNrEdit.SelectAll();
                                }
                            }
                        }
                    }
                    #endregion
                    #region LinjeType Finans
                    else if (cbLinjeType.Text == "Finans")
                    {
                        // The account path mirrors the item path, but the entered value is an
                        // account number and the messages refer to the chart of accounts.
                        if (rowEditTemplateLine.IsShown)
                        {
                            var gridcell = gridLines.ActiveCell;
                            if (tbVareNrEdit.Focused)
                            {
                                if (tbVareNrEdit.Text != "")
                                {
                                    _VareNrBefore = "";
                                    ShowError(false, "");
                                    DataRow dr = ((DataRowView)_bsLines.Current).Row;
                                    int index = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(dr);
                                    if (index >= 0)
                                    {
                                        _VareNrBefore = _dsLines.Tables["PurchLine_TMP"].Rows[index]["VareNr"].ToString();
                                    }
                                    if (index < 0 || _VareNrBefore != tbVareNrEdit.Text)
                                    {
                                        // After a successful insert, F3 focuses save, Enter sends
                                        // a TAB and Tab is left to its default focus move, the
                                        // same result as in the item branch.
                                        if (InsertThisItem())
                                        {
                                            _VareNrBefore = "";
                                            if (e.KeyCode == Keys.F3)
                                                buSave.Focus();
                                            else if (e.KeyCode != Keys.Tab)
                                                SendKeys.Send("{TAB}");
                                        }
                                        else
                                        {
                                            e.Handled = true;
                                            ShowError(true, "Kontonummer " + tbVareNrEdit.Text + " findes ikke!");
                                            // Yes sends F5 so that the handler re-enters through
                                            // its lookup branch with the typed text as the search
                                            // start.
                                            if (MessageBox.Show("Vil du søge i kontoplan?", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                            {
                                                ShowError(false, "");
                                                SendKeys.Send("{F5}");
                                            }
                                            else
                                            {
                                                ShowError(false, "");
                                                tbVareNrEdit.Text = _VareNrBefore;
                                                tbVareNrEdit.SelectAll();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // In this branch the stored number is also cleared when
                                        // the account is unchanged, so the next confirmation
                                        // compares against a fresh read.
                                        _VareNrBefore = "";
                                        if (e.KeyCode != Keys.Tab)
                                        {
                                            if (e.KeyCode == Keys.F3)
                                                buSave.Focus();
                                            else
                                                SendKeys.Send("{TAB}");
                                        }
                                    }
                                }
                                else if (tbVareNrEdit.Text == "")
                                {
                                    // An empty account number is reported and the previous value
                                    // is restored and selected. Unlike the item branch, focus is
                                    // not set again here.
                                    ShowError(true, "Kontonummer skal tastes på linjetype finans!");
                                    tbVareNrEdit.Text = _VareNrBefore;
                                    tbVareNrEdit.SelectAll();
                                }
                            }
                        }
                    }
                    #endregion
                }
                else if (e.KeyCode == Keys.F5)
                {
                    // s stays empty unless the lookup returns OK, and an empty s means nothing is
                    // inserted.
                    String s = "";
                    var gridcell = gridLines.ActiveCell;
                    // The lookup only runs when the number box has focus, which is the case when
                    // F5 is sent from the not-found prompts above.
                    if (tbVareNrEdit.Focused)
                    {
                        SelectSearchFromGridForm_3 frm = new SelectSearchFromGridForm_3();
                        #region LinjeType Vare
                        // The line type comes from the active grid row, so gridLines must have an
                        // active row when F5 is pressed.
                        if (gridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
                        {
                            #region form1template runwaitform
                            // A small wait form is shown while the item list is made available and
                            // is closed and disposed before the search dialog opens.
                            _runWaitForm = new SplashScreen.CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                            _runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);
                            #region VareList in Dataset
                            // The item list is cached in GlobalVar._dsStaticVare and loaded only
                            // when that dataset has no VARE table. Later lookups reuse it without
                            // a database call.
                            if (!GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                            {
                                _runWaitForm.settext1("Validering - [ Henter varekartotek ]..", 10);
                                GlobalVar._dsStaticVare = new DataSet();
                                // The cache is rebuilt as a new DataSet holding the list from
                                // GetVareNewList, and AcceptChanges marks its rows as unchanged.
                                GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status._NotSet);
                                GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                                GlobalVar._dsStaticVare.AcceptChanges();
                            }
                            #endregion
                            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                            #endregion
                            DialogResult result = System.Windows.Forms.DialogResult.None;
                            // search_of_products takes the typed text as the starting search and
                            // reports the dialog outcome through the ref result; its return value
                            // is used only when that outcome is OK.
                            string searchtext = F5_search.search_of_products(tbVareNrEdit.Text, ref result, this.Name);
                            if (result == DialogResult.OK)
                            {
                                s = searchtext;
                            }
                            // A chosen number goes through the same comparison as typed input: it
                            // is written into the box and inserted only when the row is new or its
                            // VareNr differs.
                            if (s != "")
                            {
                                _VareNrBefore = "";
                                ShowError(false, "");
                                tbVareNrEdit.Text = s;
                                DataRow dr = ((DataRowView)_bsLines.Current).Row;
                                int index = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(dr);
                                if (index >= 0)
                                {
                                    _VareNrBefore = _dsLines.Tables["PurchLine_TMP"].Rows[index]["VareNr"].ToString();
                                }
                                if (index < 0 || _VareNrBefore != tbVareNrEdit.Text)
                                {
                                    if (InsertThisItem())
                                    {
                                        _VareNrBefore = "";
                                        // After a successful lookup insert, focus always moves on
                                        // with a TAB, whatever key opened the lookup.
                                        SendKeys.Send("{TAB}");
                                    }
                                    else
                                    {
                                        // A rejected pick is reported as not found and the chosen
                                        // text stays in the box.
                                        e.Handled = true;
                                        ShowError(true, "Varenummer " + tbVareNrEdit.Text + " findes ikke!");
                                    }
                                }
                            }
                            frm.Dispose();
                        }
                        #endregion
                        #region LinjeType Finans
                        else if (gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                        {
                            #region form1template runwaitform
                            _runWaitForm = new SplashScreen.CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                            _runWaitForm.settext1("Indlæser.. [ Konti ]..", 500);

                            // The account table is loaded only while _dtFinans is empty, so one
                            // load serves every later account lookup on this form.
                            if (_dtFinans.Rows.Count == 0)
                            {
                                _dtFinans = db_finance_accounts_func.get_all_finance_accounts(false, false, false, db.da);
                            }

                            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                            #endregion
                            #region SearchForm navnestil
                            // The search form lists five account columns. The first four can be
                            // searched and the Blocked column is display only.
                            frm._dtValgFra = _dtFinans;
                            frm._field1_name = "KontoNr";
                            frm._field1_title = "Konto Nr";
                            frm._field1_search = true;
                            frm._field1_width = 100;
                            frm._field2_name = "Beskrivelse";
                            frm._field2_title = "Beskrivelse";
                            frm._field2_search = true;
                            frm._field2_width = 195;
                            frm._field3_name = "KontoType";
                            frm._field3_title = "Kontotype";
                            frm._field3_search = true;
                            frm._field3_width = 100;
                            frm._field4_name = "Momskode";
                            frm._field4_title = "Momskode";
                            frm._field4_search = true;
                            frm._field4_width = 100;
                            frm._field5_name = "Blocked";
                            frm._field5_title = "Spærret";
                            frm._field5_search = false;
                            frm._field5_width = 80;
                            // The typed text seeds the first search column, and the match mode
                            // comes from the general F5 setting.
                            frm.tbx_search_col1.Text = tbVareNrEdit.Text;
                            frm.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;
                            frm.empty_grid = false;
                            #endregion
                            DialogResult result = frm.ShowDialog();
                            if (result == DialogResult.OK)
                            {
                                // The picked value is taken from the second cell of the selected
                                // row in the search grid.
                                s = frm.gridValgFrom.ActiveRow.Cells[1].Value.ToString();
                            }
                            if (s != "")
                            {
                                _VareNrBefore = "";
                                ShowError(false, "");
                                tbVareNrEdit.Text = s;
                                DataRow dr = ((DataRowView)_bsLines.Current).Row;
                                int index = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(dr);
                                if (index >= 0)
                                {
                                    _VareNrBefore = _dsLines.Tables["PurchLine_TMP"].Rows[index]["VareNr"].ToString();
                                }
                                // As in the item lookup, the insert runs only for a row not yet in
                                // PurchLine_TMP or one whose stored number differs from the picked
                                // one.
                                if (index < 0 || _VareNrBefore != tbVareNrEdit.Text)
                                {
                                    if (InsertThisItem())
                                    {
                                        _VareNrBefore = "";
                                        SendKeys.Send("{TAB}");
                                    }
                                    else
                                    {
                                        e.Handled = true;
                                        ShowError(true, "Kontonummer " + tbVareNrEdit.Text + " findes ikke!");
                                    }
                                }
                            }
                            frm.Dispose();
                        }
                        #endregion
                    }
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // Escape cancels the line edit by clicking the cancel button.
                    buCancel.PerformClick();
                }
            }
        }
        /// <summary>
        /// On leaving the number box, the handler resets the error display, recalculates the line
        /// total and clears _VareNrBefore, so the next confirmation reads the row's stored number
        /// again.
        /// </summary>
        private void tbVareNrEdit_Leave(object sender, EventArgs e)
        {
            ShowError(false, "");
            CalculateLine(cal_line_approach.total);
            _VareNrBefore = "";
        }
        /// <summary>
        /// Opens the note editor on the active row's Betegnelse text. On OK it copies the text to
        /// both the description box and the grid cell, then saves text lines or moves to the next
        /// field for other line types.
        /// </summary>
        private string note_dialog_popup()
        {
            string s = "";
            NotatForm frm = new NotatForm(fixed_texts._BestOrdr);
            frm.tbNotat.Text = gridLines.ActiveRow.Cells["Betegnelse"].Value.ToString();
            // Select(0, 0) puts the caret at the start without selecting the loaded text, so
            // typing does not replace it.
            frm.tbNotat.Select(0, 0);
            DialogResult result = frm.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                tbBetegnelse_line.Text = frm.tbNotat.Text;
                if (gridLines.ActiveRow != null)
                    gridLines.ActiveRow.Cells["Betegnelse"].Value = frm.tbNotat.Text;
                // Text lines have no further fields, so accepting the note saves the line straight
                // away.
                if (cbLinjeType.Text == "Tekst")
                {
                    buSave.PerformClick();
                }
                else if (cbLinjeType.Text != "Tekst")
                {
                    SendKeys.Send("{TAB}");
                }
            }
            frm.Dispose();
            return s;
        }
        /// <summary>
        /// Shorter note editor that writes an accepted text only to the active row's Betegnelse
        /// cell, without touching the description box or moving focus.
        /// </summary>
        private string _note_dialog_popup()
        {
            string s = "";
            NotatForm frm = new NotatForm(fixed_texts._BestOrdr);
            frm.tbNotat.Text = gridLines.ActiveRow.Cells["Betegnelse"].Value.ToString();
            frm.tbNotat.Select(0, 0);
            DialogResult result = frm.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                gridLines.ActiveRow.Cells["Betegnelse"].Value = frm.tbNotat.Text;
            }
            frm.Dispose();
            return s;
        }
        /// <summary>
        /// On Vare and Finans lines, Enter moves on to the next field and Tab uses its own focus
        /// move. On any other line type the description is the last field, so Enter or Tab saves
        /// the line.
        /// </summary>
        private void tbBetegnelse_line_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return ||
                e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (gridLines.ActiveRow.Cells["LinieType"].Text == "Vare" || gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                {
                    if (e.KeyCode != Keys.Tab)
                        SendKeys.Send("{TAB}");
                }
                else
                {
                    buSave.PerformClick();
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                // F3 saves on every line type. Both branches do the same thing.
                if (gridLines.ActiveRow.Cells["LinieType"].Text == "Vare" || gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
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
                // SuppressKeyPress stops the N from being typed into the box while Ctrl+N opens
                // the note editor.
                e.SuppressKeyPress = true;
                if (gridLines.ActiveCell != null)
                {
                    // The note editor opens only when the grid's active cell is the Betegnelse
                    // column; otherwise Ctrl+N does nothing.
                    if (gridLines.ActiveCell.Column.Key == "Betegnelse")
                    {
                        string s = note_dialog_popup();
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
            ShowError(false, "");
        }
        /// <summary>
        /// Entering the quantity box first recalculates the line total and then selects the whole
        /// value so a new quantity overwrites it.
        /// </summary>
        private void tbAntal_line_Enter(object sender, EventArgs e)
        {
            CalculateLine(cal_line_approach.total);
            controls.select_all(sender);
        }
        private void tbAntal_line_KeyDown(object sender, KeyEventArgs e)
        {

            // Only Enter is turned into a TAB here, and Tab keeps its normal focus move.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return ||
                e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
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
        /// <summary>
        /// Leaving the quantity box recalculates the line total. The quantity itself is not range
        /// checked here, unlike price and discount.
        /// </summary>
        private void tbAntal_line_Leave(object sender, EventArgs e)
        {
            ShowError(false, "");
            CalculateLine(cal_line_approach.total);
        }
        private void tbPris_line_Enter(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Enter moves to the next field, F3 saves and Escape cancels. Holding Ctrl while pressing
        /// Shift opens a calculator to work out the price.
        /// </summary>
        private void tbPris_line_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return ||
                e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (e.KeyCode != Keys.Tab)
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
                // The Leave handler is detached while the modal calculator is open. Focus leaves
                // the price box when the dialog shows, and otherwise price validation and
                // recalculation would run then. It is reattached after the dialog closes.
                this.tbPris_line.Leave -= new System.EventHandler(this.tbPris_line_Leave);
                String s = "";
                decimal i = 0.00M;
                // A price that cannot be parsed leaves i at 0, and then the calculator opens blank
                // instead of pre-filled.
                Decimal.TryParse(tbPris_line.Value.ToString(), out i);

                Landaro_calculator frm = new Landaro_calculator();
                if (i != 0.00M)
                    frm.ultraCalculator1.ParseString(i.ToString());
                
                frm.ShowDialog();
                // Only an OK result writes back to the box. If the display value cannot be parsed
                // as a decimal, TryParse sets i to 0 and the price becomes 0.
                if (frm.DialogResult == DialogResult.OK)
                {
                    s = frm.ultraCalculator1.DisplayValue.ToString();
                    Decimal.TryParse(s, out i); 
                    tbPris_line.Value = i;
                }
                frm.Dispose();
                this.tbPris_line.Leave += new System.EventHandler(this.tbPris_line_Leave);
            }
        }

        /// <summary>
        /// An unparsable price leaves pris at 0, which passes the check. Example: -5 fails, so the
        /// error is shown and focus returns to the price box. 12.50 clears the error and
        /// recalculates the total.
        /// </summary>
        private void tbPris_line_Leave(object sender, EventArgs e)
        {
            decimal pris = 0;
            Decimal.TryParse(tbPris_line.Value.ToString(), out pris);
            if (pris >= 0)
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
        /// When the project combo is visible, Enter moves on to it. When it is hidden, the discount
        /// is the last field, so Enter or Tab saves the line.
        /// </summary>
        private void tbRabatPct_line_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return ||
                e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {

                if (cbProj_hvd_id.Visible)
                {
                    if (e.KeyCode != Keys.Tab)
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
        /// <summary>
        /// Same rule as the price: an unparsable discount counts as 0 and passes. A negative
        /// percentage such as -10 keeps focus in the box with an error.
        /// </summary>
        private void tbRabatPct_line_Leave(object sender, EventArgs e)
        {
            double rabatPct = 0.00;
            double.TryParse(tbRabatPct_line.Value.ToString(), out rabatPct);
            if (rabatPct >= 0)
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
        /// Sets up the project drop-down: every column starts hidden, read only and without sort
        /// indicators, and then only three columns are shown in order.
        /// </summary>
        private void cbProj_hvd_id_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;
            // set combo visuals
            cbProj_hvd_id.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbProj_hvd_id.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            UltraGridBand bandLine = e.Layout.Bands[0];
            // Each column in the band is also assigned to GridFilter.@default inside this loop
            // before any column is made visible.
            for (int ii = 0; ii <= bandLine.Columns.Count - 1; ii++)
            {
                bandLine.Columns[ii].CellActivation = Activation.NoEdit;
                bandLine.Columns[ii].Hidden = true;
                GridFilter.@default = bandLine.Columns[ii];
                bandLine.Columns[ii].SortIndicator = SortIndicator.Disabled;
            }

            #region BilagsNr
            // i counts up from 1 to give the project, customer number and customer name columns
            // visible positions 1, 2 and 3.
            i++;
            bandLine.Columns["BilagsNr"].Header.Caption = "Projekt";
            bandLine.Columns["BilagsNr"].Width = 80;
            bandLine.Columns["BilagsNr"].Header.VisiblePosition = i;
            bandLine.Columns["BilagsNr"].Hidden = false;
            bandLine.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            bandLine.Columns["BilagsNr"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            // Null values are shown as a single space instead of the grid's default null text.
            bandLine.Columns["BilagsNr"].NullText = " ";
            // Only the project column shows an ascending sort indicator; the two customer columns
            // show none.
            bandLine.Columns["BilagsNr"].SortIndicator = SortIndicator.Ascending;
            #endregion

            #region FakKundeNr
            i++;
            bandLine.Columns["FakKundeNr"].Header.Caption = "KundeNr";
            bandLine.Columns["FakKundeNr"].Width = 80;
            bandLine.Columns["FakKundeNr"].Header.VisiblePosition = i;
            bandLine.Columns["FakKundeNr"].Hidden = false;
            bandLine.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            bandLine.Columns["FakKundeNr"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            bandLine.Columns["FakKundeNr"].NullText = " ";
            bandLine.Columns["FakKundeNr"].SortIndicator = SortIndicator.None;
            #endregion

            #region FakKundeNavn
            i++;
            bandLine.Columns["FakKundeNavn"].Header.Caption = "Kunde";
            bandLine.Columns["FakKundeNavn"].Width = 150;
            bandLine.Columns["FakKundeNavn"].Header.VisiblePosition = i;
            bandLine.Columns["FakKundeNavn"].Hidden = false;
            bandLine.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            bandLine.Columns["FakKundeNavn"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            bandLine.Columns["FakKundeNavn"].NullText = " ";
            bandLine.Columns["FakKundeNavn"].SortIndicator = SortIndicator.None;
            #endregion

            // Clicking anywhere in a row selects that whole row, and only one row can be selected
            // at a time.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;  
        }

        /// <summary>
        /// The project id of the active row is remembered on entry, so that Leave reloads the
        /// budget list only if the user picked a different project.
        /// </summary>
        private void cbProj_hvd_id_Enter(object sender, EventArgs e)
        {
            _beforeBilag = gridLines.ActiveRow.Cells["Proj_hvd_id"].Value.ToString();
            controls.select_all(sender);
        }

        /// <summary>
        /// Leaving the project combo decides what the art combo (cbart_id) offers and which
        /// arbj_proj_type the active row gets. Any exception inside resets both and sets the type
        /// to 0.
        /// </summary>
        private void cbProj_hvd_id_Leave(object sender, EventArgs e)
        {
            try
            {
                _VareNrBefore = "";
                if (cbProj_hvd_id.Value != null)
                {
                    DataRow dr = ((DataRowView)_bsLines.Current).Row;
                    int index = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(dr);

                    if (cbProj_hvd_id.Text != "")
                    {
                        ShowError(false, "");
                        // When both the art combo and the project type combo are hidden, a chosen
                        // project sets the row's arbj_proj_type to 1.
                        if (!cbart_id.Visible && !cb_arbj_proj_type_line.Visible)
                        {
                            gridLines.ActiveRow.Cells["arbj_proj_type"].Value = 1; // timer
                        }
                        else
                        {
                            int arbj_proj_type_id = -1;
                            // If the type value does not parse, the id is 0, which matches neither
                            // branch below, and the art combo is left as it is.
                            int.TryParse(cb_arbj_proj_type_line.Value.ToString(), out arbj_proj_type_id);
                            if (arbj_proj_type_id == 1) // timeopgørelse
                            {
                                // Type 1 has no budget lines to pick, so the art combo is emptied.
                                cbart_id.DataSource = null;
                                cbart_id.SelectedRow = null;
                            }
                            else if (arbj_proj_type_id == 2) // budgeteret
                            {
                                // For type 2 the budget list reloads only when the project differs
                                // from the one stored in Enter. Example: entering with project 7
                                // and leaving with 7 keeps the list, while leaving with 9 reloads
                                // it for project 9.
                                if (_beforeBilag != cbProj_hvd_id.Value.ToString())
                                {
                                    cbart_id.DataSource = null;
                                    cbart_id.SelectedRow = null;

                                    int id = 0;
                                    int.TryParse(cbProj_hvd_id.Value.ToString(), out id);
                                    // The budget rows for the chosen project id are bound with
                                    // text as the shown value and id as the stored value.
                                    DataTable dt = DBProjbilagFunc.Get_ProjBudget_ByHvdId(id);
                                    cbart_id.DataSource = dt;
                                    cbart_id.DisplayMember = "text";
                                    cbart_id.ValueMember = "id";
                                    // _beforeBilag is cleared after a reload, so the next Leave
                                    // without a fresh Enter sees a difference and reloads again.
                                    _beforeBilag = "";
                                }
                            }
                        }
                    }
                    else
                    {
                        // When the combo holds a value but its text is empty, the row is treated
                        // as having no project: the art list is cleared and the type is set to 0.
                        cbart_id.DataSource = null;
                        cbart_id.SelectedRow = null;
                        gridLines.ActiveRow.Cells["arbj_proj_type"].Value = 0;
                    }
                }
                else
                {
                    // A null combo value gets the same reset as an empty project.
                    ShowError(false, "");
                    cbart_id.DataSource = null;
                    cbart_id.SelectedRow = null;
                    gridLines.ActiveRow.Cells["arbj_proj_type"].Value = 0;
                }
            }
            catch
            {
                // In the catch, the art combo is reset and the type is set to 0 only if the grid
                // still has an active row.
                ShowError(false, "");
                cbart_id.DataSource = null;
                cbart_id.SelectedRow = null;
                if (gridLines.ActiveRow != null)
                    gridLines.ActiveRow.Cells["arbj_proj_type"].Value = 0;
            }
        }
        #endregion
    }
}
