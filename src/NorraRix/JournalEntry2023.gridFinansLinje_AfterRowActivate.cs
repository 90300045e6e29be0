/*
 * Handles the events of the journal-line grid: showing details for the line that becomes active,
 * saving edited lines, reordering lines by drag and drop, guarding amount edits on lines that have
 * settlements, and setting up the right-click menu. Activating a row fills the side text boxes
 * with tax, net and counter-account amounts and the account names. Committing a row calls
 * UpdateRow, which fills in defaults and writes the line to the database through a copy of the
 * KasseKladde table that lacks the BelobDebit and BelobKredit columns. A drop moves the rows,
 * rewrites every line's line_no, then reloads the lines from the database and rebinds the grid.
 * Every handler except the cell-data-error handler first adds its own name to FunctionEntered.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Landaro.Utilities.EF;


using ToolLib;
using tax_code = Landaro.Utilities.Enities.tax_code_class.tax_code_data;

namespace NorraRix
{
    public partial class JournalEntry2023 : Form
    {
        /// <summary>
        /// Runs each time a grid row becomes active. It validates the row, resets the side panel,
        /// and shows the tax rate, tax amount, net amount and counter-account amount for the row.
        /// It then looks up the account name for the row's DType and fills in a default counter
        /// account on a new row.
        /// </summary>
        private void gridFinansLinje_AfterRowActivate(object sender, EventArgs e)
        {

            FunctionEntered.Add("gridFinansLinje_AfterRowActivate");
            // check row is dirty if so try spot fejl inden vi går videre
            UltraGridCell uce = null;
            // The template add row is not validated, so activating the empty new-line row raises
            // no validation errors.
            if (!grid.ActiveRow.IsAddRow)
                validate_row_data(grid.ActiveRow, true, ref uce);

            // disable udligning knappen
            ultraToolbarsManager1.Tools["udligninger"].SharedProps.Enabled = false;

            // Both name boxes are cleared first, so they stay blank when the row has no account or
            // its DType matches no case in the switch below.
            tbDkontoNavn.Text = "";
            tbMkontoNavn.Text = "";


            // drop any databinding to combos
            grid.ActiveRow.Cells["DKontoNr"].ValueList = null;
            // The value lists are removed from the cells of the newly active row, and load_cb_art
            // then runs for that row.
            grid.ActiveRow.Cells["MKonto"].ValueList = null;
            grid.ActiveRow.Cells["Tekst"].ValueList = null;
            grid.ActiveRow.Cells["proj_hvd_id"].ValueList = null;
            grid.ActiveRow.Cells["art_id"].ValueList = null;
            grid.ActiveRow.Cells["employee_id"].ValueList = null;

            load_cb_art(grid.ActiveRow);

            // kontroller om der ligger noter her
            CheckContainDocument();

            // beregn Moms og netto

            int _tax_code = 0;
            decimal _tax_rate = 0;
            decimal _tax_amount = 0;
            decimal _Belob = 0;

            // Convert.ToString turns DBNull into an empty string, so a missing tax code parses to
            // 0 instead of throwing.
            _ = int.TryParse(Convert.ToString(grid.ActiveRow.Cells["tax_code"].Value), out _tax_code);

            // sæt valuta kursen til det standard som er sat for ledger journal
            if (string.IsNullOrEmpty(cbValuta.Text))
            {
                // With no currency chosen, the form uses the standard currency and a rate of 100.
                cbValuta.Text = GlobalVar.ActiveStdValuta;
                tbKurs.Value = 100.00m;
            }

            // Henter data for tax
            tax_code _td = GlobalFunctionsFunc.GetTaxCodeData(_tax_code, true, false);

            // hvis der er fundet noget
            if (_td != null)
                _ = decimal.TryParse(Convert.ToString(_td.vat_rate), out _tax_rate);

            // sikre at vi ikke prøver at tag mVal er DBnULL
            string mval = "";
            // A null counter account leaves mval empty, and the counter-account amount below is
            // then shown as 0.
            if (grid.ActiveRow.Cells["Mkonto"].Value != null)
                mval = grid.ActiveRow.Cells["Mkonto"].Value.ToString();
            try
            {
                // TryParse leaves 0 in the amount when a cell is empty or not numeric. The text
                // boxes get their grouped two-decimal text from ToString("#,##0.00"), so in an
                // en-US culture 1234.5 is shown as 1,234.50.
                _ = decimal.TryParse(Convert.ToString(grid.ActiveRow.Cells["Netto"].Value), out _Belob);
                _ = decimal.TryParse(Convert.ToString(grid.ActiveRow.Cells["Moms"].Value), out _tax_amount);

                tbMomsBelob.Text = string.Format("{0:F2}", _tax_amount.ToString("#,##0.00"));
                tbMomsProcent.Text = string.Format("{0:F2}", _tax_rate.ToString("#,##0.00"));
                tbNettoBelob.Text = string.Format("{0:F2}", _Belob.ToString("#,##0.00"));

                string _Dtype = Convert.ToString(grid.ActiveRow.Cells["DType"].Value);
                string _posttype = Convert.ToString(grid.ActiveRow.Cells["post_type"].Value);
                ;
                if (string.IsNullOrEmpty(mval))
                    tbNettoBelob_modkonto.Text = string.Format("{0:F2}", 0.ToString("#,##0.00"));


                else
                {
                    // The counter-account amount is the negated net amount. On a finance line the
                    // tax is included. For example, Netto 100 and Moms 25 give -125.00 on a
                    // Finans/finance line and -100.00 on any other line.
                    if (_Dtype == "Finans" && _posttype == "finance")
                    {
                        tbNettoBelob_modkonto.Text = string.Format("{0:F2}", ((_Belob + _tax_amount) * -1).ToString("#,##0.00"));
                    }
                    else
                        tbNettoBelob_modkonto.Text = string.Format("{0:F2}", (_Belob * -1).ToString("#,##0.00"));
                }
            }
            catch
            {
                // The error path zeroes the net and tax amounts but keeps the parsed tax rate. It
                // then fills the same boxes by the same rules as above.
                _Belob = 0;
                _tax_amount = 0;

                tbMomsBelob.Text = string.Format("{0:F2}", _tax_amount.ToString("#,##0.00"));
                tbMomsProcent.Text = string.Format("{0:F2}", _tax_rate.ToString("#,##0.00"));
                tbNettoBelob.Text = string.Format("{0:F2}", _Belob.ToString("#,##0.00"));

                string _Dtype = Convert.ToString(grid.ActiveRow.Cells["DType"].Value);
                string _posttype = Convert.ToString(grid.ActiveRow.Cells["post_type"].Value);
                ;
                if (string.IsNullOrEmpty(mval))
                    tbNettoBelob_modkonto.Text = string.Format("{0:F2}", 0.ToString("#,##0.00"));

                else
                {
                    if (_Dtype == "Finans" && _posttype == "finance")
                    {
                        tbNettoBelob_modkonto.Text = string.Format("{0:F2}", ((_Belob + _tax_amount) * -1).ToString("#,##0.00"));
                    }
                    else
                        tbNettoBelob_modkonto.Text = string.Format("{0:F2}", (_Belob * -1).ToString("#,##0.00"));
                }
            }
            string m_type = "";
            if (grid.ActiveRow.Cells["DType"].Value != null)
                m_type = grid.ActiveRow.Cells["DType"].Value.ToString();

            string acc = "";
            if (grid.ActiveRow.Cells["DKontoNr"].Value != null)
                acc = grid.ActiveRow.Cells["DKontoNr"].Value.ToString();
            // An account name is looked up only when both DType and DKontoNr have a value. The
            // DType text picks which lookup fills tbDkontoNavn.
            if (m_type != "" && acc != "")
            {
                switch (grid.ActiveRow.Cells["DType"].Value.ToString())
                {
                    case "Finans":
                        string sDfin = grid.ActiveRow.Cells["DKontoNr"].Value.ToString();

                        tbDkontoNavn.Text = GetFinanskontoNavn(ref sDfin);
                        break;

                    case "Debitor":
                        string sDfin1 = grid.ActiveRow.Cells["DKontoNr"].Value.ToString();
                        string txt1 = "";

                        bool blocked_ok = false;
                        tbDkontoNavn.Text = GetDebitorNavn(ref sDfin1, ref txt1, ref blocked_ok);

                        // Only the Debitor and Kreditor cases load the settlements for the line.
                        // Finans and Medlem lines only get their name looked up.
                        get_udligninger_pr_line(grid.ActiveRow);
                        break;

                    case "Kreditor":
                        string sKfin = grid.ActiveRow.Cells["DKontoNr"].Value.ToString();
                        string txt = "";
                        tbDkontoNavn.Text = GetKreditorNavn(ref sKfin, ref txt);
                        get_udligninger_pr_line(grid.ActiveRow);
                        break;

                    case "Medlem":
                        string txt4 = "";
                        tbDkontoNavn.Text = GetMedlemNavn(grid.ActiveRow.Cells["DKontoNr"].Value.ToString(), ref txt4);
                        break;
                }
            }
            // A new row whose counter account is present but empty gets the default MType and
            // MKonto from kk_settings. Because of this, the lookup below finds a name for the
            // default account right away.
            if (grid.ActiveRow.Cells["MKonto"].Value != null && string.IsNullOrEmpty(grid.ActiveRow.Cells["MKonto"].Value.ToString()) && grid.ActiveRow.IsAddRow)
            {
                // opdater mType til finans
                set_cell_value(grid.ActiveRow.Cells["MType"], kk_settings.MType, typeof(string));
                set_cell_value(grid.ActiveRow.Cells["MKonto"], kk_settings.MKonto, typeof(string));
            }
            if (grid.ActiveRow.Cells["MKonto"].Value != null)
            {
                string sMfin = grid.ActiveRow.Cells["MKonto"].Value.ToString();
                // The counter account is always looked up as a finance account, whatever MType
                // holds.
                tbMkontoNavn.Text = GetFinanskontoNavn(ref sMfin);
            }
        }

        /// <summary>
        /// Runs after the grid commits a row. It clears popup_udligning and then passes the
        /// committed row to UpdateRow, which does the database write.
        /// </summary>
        private void gridFinansLinje_AfterRowUpdate(object sender, RowEventArgs e)
        {

            FunctionEntered.Add("gridFinansLinje_AfterRowUpdate");
            popup_udligning = false;
            UltraGridRow _row = e.Row;
            UpdateRow(_row);

        }

        /// <summary>
        /// When focus leaves the grid, pending edits are passed to SaveRow, but only if both an
        /// active row and an active cell exist. Afterwards the settlements button is disabled and
        /// cancel_update_addrow is called with "CancelUpdate".
        /// </summary>
        private void gridFinansLinje_Leave(object sender, EventArgs e)
        {
            FunctionEntered.Add("gridFinansLinje_Leave");
            // Hvis der er ændringer på række så smid dem igennem til opdatering
            if (grid.ActiveRow != null && grid.ActiveCell != null)
                SaveRow(null, ((UltraGridRow)grid.ActiveRow), grid.ActiveCell);

            // disable udligning knappen
            ultraToolbarsManager1.Tools["udligninger"].SharedProps.Enabled = false;
            cancel_update_addrow("CancelUpdate");
        }

        private void gridFinansLinje_AfterCellListCloseUp(object sender, CellEventArgs e)
        {
            FunctionEntered.Add("gridFinansLinje_AfterCellListCloseUp");
            // Closing a dropdown list only has an effect in the tax_code column. There it sets
            // mk_manuel_changed to record that the tax code was picked by hand.
            switch (grid.ActiveCell.Column.Key)
            {
                case "tax_code":
                    mk_manuel_changed = true;
                    break;
            }

        }

        private void gridFinansLinje_ClickCellButton(object sender, CellEventArgs e)
        {
            FunctionEntered.Add("gridFinansLinje_ClickCellButton");
            // Buttons on the template add row do nothing. On other rows, the clicked row is first
            // made active and selected, so it is the current row when DeleteKey_Pressed runs.
            if (!e.Cell.Row.IsAddRow)
            {
                grid.Rows[e.Cell.Row.Index].Activate();
                grid.ActiveRow.Selected = true;
                if (e.Cell.Column.Key == "DeleteButton") DeleteKey_Pressed();
            }
        }

        /// <summary>
        /// Moves the dragged rows to the row they are dropped on and stores the new order in the
        /// database. It then reloads the journal lines ordered by line_no, rebinds the grid, and
        /// reactivates the drop position while a wait form shows progress.
        /// </summary>
        private void gridFinansLinje_DragDrop(object sender, DragEventArgs e)
        {

            FunctionEntered.Add("gridFinansLinje_DragDrop");
            Int32 tar;
            int count = 0;

            // Retrieve the client coordinates of the drop location.
            Point targetPoint = grid.PointToClient(new Point(e.X, e.Y));
            Infragistics.Win.UIElement oDropTarget = ((Infragistics.Win.UIElement)grid.DisplayLayout.UIElement).ElementFromPoint(targetPoint);
            // GetContext searches the parent elements for a row. A drop on a header or on empty
            // space gives null, and the drop is then ignored, as is a drop on the template add
            // row.
            UltraGridRow targetRow = (UltraGridRow)oDropTarget.GetContext(typeof(UltraGridRow), true);

            // Retrieve the index to insert the rows at.
            if (targetRow != null && targetRow.IsTemplateAddRow == false)
            {

                tar = targetRow.Index;
                // The payload is the SelectedRowsCollection that gridFinansLinje_SelectionDrag
                // passes to DoDragDrop. Any other payload type returns null and ends the drop.
                SelectedRowsCollection sourceRows = (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection));
                if (sourceRows == null)
                    return;

                using (db_conn cn = new db_conn(Name))
                {
                    // Each selected row is moved to the same target index. After each move, the
                    // whole table is copied again and every line is written again, so dropping
                    // three rows writes all lines three times.
                    foreach (UltraGridRow _row in sourceRows)
                    {
                        // Move each of the selected rows to the new location.
                        RowMoved = true;
                        // RowMoved is set before each move, so other code can tell that the row
                        // change comes from a reorder.
                        grid.Rows.Move(_row, tar);

                        // Nu kommer delen med at opdatere databasen. Kun linjerne erne skal opdateres.

                        // table vi arbejde med indhold af grid opdateres sp linjerner bliver opdateret uden beholdninger
                        _dt_insert_update_to_db = new DataTable();
                        // The copy drops the computed BelobDebit and BelobKredit columns, which
                        // are not stored. AcceptChanges clears the row states copied from the
                        // bound table.
                        _dt_insert_update_to_db = _dsKasseKladde.Tables["KasseKladde"].Copy();
                        _dt_insert_update_to_db.Columns.Remove("BelobDebit");
                        _dt_insert_update_to_db.Columns.Remove("BelobKredit");
                        _dt_insert_update_to_db.AcceptChanges();

                        // gennemløb aller rækker
                        foreach (UltraGridRow _boundRow in grid.Rows)
                        {
                            // Get the data object the row is bound to
                            DataRow dataRow = ((_boundRow.ListObject) as DataRowView).Row;

                            // By using binding lists, the data rows are already updated!
                            // Locate the changed data row in the datatable to remote update the database:
                            count = _dsKasseKladde.Tables["KasseKladde"].Rows.IndexOf(dataRow);
                            // IndexOf returns -1 for a grid row whose data row is not in
                            // KasseKladde. Such rows are skipped.
                            if (count >= 0)
                            {
                                // opdater linjenummeret
                                _dt_insert_update_to_db.Rows[count]["line_no"] = _boundRow.Index;
                                _dt_insert_update_to_db.AcceptChanges();

                                // Each line is updated at its own index in the copy, using Id,
                                // Company and KladdeId as the key columns.
                                int _id = ToolLib.DbFunctionsAll.DoUpdate_WOC(_dt_insert_update_to_db, count, 1, true, "Id|Company|KladdeId", cn.cn);
                            }
                        }
                    }

                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();

                    _runWaitForm.SetLoaderText("Sorter.. [ linjer ]..", 200);
                    _runWaitForm.SetLoaderText("Opdater.. [ Visning ]..");

                    // gem den akktuelle updaterede version af tabellen

                    _dtKladde_lin = db_ledger_journal_func.get_ledger_journal_lines_w_debit_kredit(current_id, "line_no", cn.da);
                    // The reloaded lines get a new DataSet and BindingSource. This clears the old
                    // row states, and the grid is rebound so it shows the database order.
                    _dsKasseKladde = new DataSet();
                    _bsKladdeLinjer = new BindingSource();

                    _dsKasseKladde.Tables.Add(_dtKladde_lin);
                    _dsKasseKladde.AcceptChanges();
                    _bsKladdeLinjer.DataSource = _dsKasseKladde;
                    _bsKladdeLinjer.DataMember = "KasseKladde";

                    grid.DataBindings.Clear();
                    grid.SetDataBinding(_bsKladdeLinjer, "");

                    try
                    {
                        grid.Focus();
                        // Reactivating the row at the drop index selects it, syncs the
                        // BindingSource position to it and scrolls it to the middle. Any exception
                        // here is swallowed, so a failed reactivation still lets the wait form
                        // close.
                        if (grid.Rows.Count > 0 && grid.Rows.Count >= tar)
                        {
                            grid.Rows[tar].Activate();
                            grid.Rows[tar].Selected = true;

                            _bsKladdeLinjer.Position = grid.ActiveRow.Index;
                            ScrollRowToMiddle(grid.ActiveRow);
                        }
                    }
                    catch
                    {
                    }

                    _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();


                }
            }
        }

        private void gridFinansLinje_DragOver(object sender, DragEventArgs e)
        {

            FunctionEntered.Add("gridFinansLinje_DragOver");
            // Allows a move over the whole grid. When the pointer is within 20 pixels of the top
            // or bottom edge, the grid scrolls one line per event, so rows can be dragged past the
            // visible area.
            e.Effect = DragDropEffects.Move;

            UltraGrid pGrid = sender as UltraGrid;
            Point mousePointInGrid = pGrid.PointToClient(new Point(e.X, e.Y));

            if (mousePointInGrid.Y < 20)
                pGrid.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
            else if (mousePointInGrid.Y > pGrid.Height - 20)
                pGrid.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);

        }

        private void gridFinansLinje_SelectionDrag(object sender, CancelEventArgs e)
        {
            FunctionEntered.Add("gridFinansLinje_SelectionDrag");
            // Starts the drag with the selected rows as the payload. The DragDrop handler reads
            // this payload back by its type.
            grid.DoDragDrop(grid.Selected.Rows, DragDropEffects.Move);
        }

        private void gridFinansLinje_CellChange(object sender, CellEventArgs e)
        {
            FunctionEntered.Add("gridFinansLinje_CellChange");
            // Only edits to BelobDebit, BelobKredit and Belob are checked. An amount may not
            // change while the line has settlements unless the user agrees to remove them.
            switch (grid.ActiveCell.Column.Key)
            {
                case "BelobDebit":
                case "BelobKredit":
                case "Belob":
                    // check om der er andre udligninger her 
                    // dette tjekkes kun ved indbetaling og betalinger

                    SumBelobUdligning(out decimal _ammount);

                    // A settled sum of 0 or less lets the edit through without asking.
                    if (_ammount > 0)
                    {
                        System.Windows.Forms.DialogResult dr = System.Windows.Forms.DialogResult.No;

                        dr = LandaroMessageBox.Show("Der ligger udligninger på denne linje og derfor kan beløbet ikke ændres." + Environment.NewLine + Environment.NewLine +
                            " Ønsker du at ophæve udligningerne på denne linje??",
                            "Linje har udliginger!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (dr == System.Windows.Forms.DialogResult.Yes)
                        {
                            // fjern udligninger
                            if (_dtUdligningerThisLine.Rows.Count > 0)
                            {
                                using (db_conn cn = new db_conn(Name))
                                {
                                    // The settlements are deleted using the journal id and the
                                    // line id from the first row of _dtUdligningerThisLine. The
                                    // local table is cleared only when the delete call returns
                                    // true. The note label is cleared in either case.
                                    if (db_udlign_func.delete_udligningkladde_marked_from_kladde(
                                        Int64.Parse(_dtUdligningerThisLine.Rows[0]["KasseKladdeId"].ToString()),
                                        Int64.Parse(_dtUdligningerThisLine.Rows[0]["KasseKladdeLineId"].ToString()),
                                        cn.da,
                                        cn.cn))
                                        _dtUdligningerThisLine.Rows.Clear();
                                }
                                lbl_line_note.Text = "";
                            }
                        }
                        else
                        {
                            // If the user declines, the cell edit is undone and the handler
                            // returns, so the old amount stays.
                            e.Cell.CancelUpdate();
                            return;
                        }
                    }
                    break;
            }
        }

        private void gridFinansLinje_DoubleClick(object sender, EventArgs e)
        {
            FunctionEntered.Add("gridFinansLinje_DoubleClick");
            // Only records that the event fired. The three handlers below and the ClickCell
            // handler do the same.
            return;
        }

        private void gridFinansLinje_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            FunctionEntered.Add("gridFinansLinje_DoubleClickCell");
            return;
        }

        private void gridFinansLinje_DoubleClickHeader(object sender, DoubleClickHeaderEventArgs e)
        {
            FunctionEntered.Add("gridFinansLinje_DoubleClickHeader");
            return;
        }

        private void gridFinansLinje_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            FunctionEntered.Add("gridFinansLinje_DoubleClickRow");
            return;
        }

        private void gridFinansLinje_ClickCell(object sender, ClickCellEventArgs e)
        {
            FunctionEntered.Add("gridFinansLinje_ClickCell");
            return;
        }

        /// <summary>
        /// On mouse down, finds the row and column under the pointer. A left press on the
        /// DragButton column selects and activates the row so it can be dragged. A right press
        /// selects the data row and decides whether the Accrual menu item is enabled. Any exception
        /// is logged and not raised again.
        /// </summary>
        private void gridFinansLinje_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                FunctionEntered.Add("gridFinansLinje_MouseDown");
                // for højre klik
                UltraGridRow _row;
                UltraGridColumn _col;

                Infragistics.Win.UIElement oDragSource = ((Infragistics.Win.UIElement)gridFinansLinje.DisplayLayout.UIElement).ElementFromPoint(e.Location);
                _col = oDragSource.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;
                _row = oDragSource.GetContext(typeof(UltraGridRow)) as UltraGridRow;

                if (e.Button == MouseButtons.Left)
                {
                    if (_col != null && _col.Key == "DragButton")
                    {
                        _row.Selected = true;
                        _row.Activated = true;
                    }
                }
                if (e.Button == MouseButtons.Right)
                {
                    if (_row != null && _row.IsDataRow)
                    {
                        _row.Selected = true;
                        // A right press on a row whose Activation is NoEdit selects the row but
                        // does not activate it.
                        if (_row.Activation != Activation.NoEdit)
                            _row.Activated = true;
                    }

                    if (gridFinansLinje.ActiveRow != null)
                    {
                        if (_row != null && _row.IsDataRow)
                        {
                            // The Accrual item is updated only for Finans lines. For any other
                            // DType the item keeps the state it had before.
                            if (Convert.ToString(grid.ActiveRow.Cells["DType"].Value) == "Finans")
                            {
                                DataView dv = new DataView(_dtFinans);
                                int accNr;
                                _ = int.TryParse(Convert.ToString(grid.ActiveRow.Cells["DKontoNr"].Value), out accNr);

                                context_menu_lines.Items["Accrual"].Enabled = false;

                                // The filter is built from the parsed integer, so only digits go
                                // into it. An account number of 0 or less, or one that is not
                                // found in _dtFinans, leaves Accrual disabled.
                                if (accNr > 0)
                                {
                                    dv.RowFilter = "(account_no = '" + accNr.ToString() + "') ";
                                    if (dv.Count != 0)
                                    {
                                        // The accrual column is read through its text. DBNull or
                                        // any value other than True/False counts as false.
                                        _ = bool.TryParse(Convert.ToString(dv[0]["accrual"]), out bool accrOn);
                                        if (accrOn)
                                            context_menu_lines.Items["Accrual"].Enabled = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The log entry name is the current date and time with slashes, spaces and colons
                // replaced or removed, so it can be used as a file or subject name.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "") + "", "JournalEntry2023.cs gridFinansLinje_MouseDown (#FULL)", ex);
            }
        }

        private void gridFinansLinje_MouseClick(object sender, MouseEventArgs e)
        {
            FunctionEntered.Add("gridFinansLinje_MouseClick");
        }

        private void gridFinansLinje_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            // Hvis fejl så vis den ikke. Så skal man ibetragtning hvor fejmen kommr
            e.RaiseErrorEvent = false;
            e.RestoreOriginalValue = true;
            e.StayInEditMode = true;
        }

        #region "UDFUNDERINGER"

        /// <summary>
        /// Writes a committed grid row to the database, but only while row_update is true. If the
        /// data set has added or modified rows, the row is validated, missing fields get defaults,
        /// and the row is updated or inserted through a copy of KasseKladde. Otherwise the pending
        /// add-row update is cancelled. In both cases the row is validated once more at the end.
        /// </summary>
        private void UpdateRow(UltraGridRow _row)
        {
            if (row_update)
            {
                using (db_conn cn = new db_conn(Name))
                {

                    // find antal changes
                    bool changesAdded = _dsKasseKladde.HasChanges(DataRowState.Added);
                    bool changesDeleted = _dsKasseKladde.HasChanges(DataRowState.Deleted);
                    bool changesDetached = _dsKasseKladde.HasChanges(DataRowState.Detached);
                    bool changesModified = _dsKasseKladde.HasChanges(DataRowState.Modified);
                    bool changesUnchanged = _dsKasseKladde.HasChanges(DataRowState.Unchanged);
                    bool changesCurrent = _dsKasseKladde.HasChanges();

                    // Only added and modified rows lead to a write. The other change flags
                    // computed above have no effect on the flow.
                    if (changesAdded == true || changesModified == true)
                    {
                        UltraGridCell _cell = null;
                        validate_row_data(_row, false, ref _cell);

                        int line_id = -1;
                        // A line without an id keeps line_id at -1, and it is inserted further
                        // down instead of updated.
                        if (_row.Cells["id"].Value != null)
                            _ = Int32.TryParse(_row.Cells["id"].Value.ToString(), out line_id);

                        int _lien_no = 0;
                        if (_row.Cells["line_no"].Value != null)
                            _ = Int32.TryParse(_row.Cells["line_no"].Value.ToString(), out _lien_no);

                        // A missing or 0 line_no is set to the row index. For example, row
                        // index 5 gets line_no 5.
                        if (_row.Cells["line_no"].Value == null || _lien_no == 0)
                            set_cell_value(_row.Cells["line_no"], _row.Index.ToString(), typeof(Int32));


                        decimal _tax = 0, _taxpct = 0, _taxbase = 0, BelobN = 0;
                        if (_row.Cells["Belob"].Text != "")
                        {
                            tjekBelob(_row.Cells["Belob"].Value.ToString(), ref BelobN);
                        }

                        // Tax is calculated only when the row has a tax code.
                        if (_row.Cells["tax_code"].Value != null)
                            CalcTax(ref _tax, ref _taxpct, ref _taxbase, _row);

                        // The data row written is the BindingSource's current item. _count is its
                        // index in KasseKladde and is the index used for the insert or update
                        // below.
                        DataRow _dr = ((DataRowView)_bsKladdeLinjer.Current).Row;
                        int _count = _dsKasseKladde.Tables["KasseKladde"].Rows.IndexOf(_dr);
                        int _idx = _bsKladdeLinjer.Position;

                        // omskrive Mtype så den passer eller tages den bort
                        if (_row.Cells["Mkonto"].Value != null && string.IsNullOrEmpty(_row.Cells["Mkonto"].Value.ToString()))
                        {
                            set_cell_value(_row.Cells["MType"], "", typeof(string));
                        }
                        else
                            set_cell_value(_row.Cells["MType"], "Finans", typeof(string));

                        // sæt firmanr og kladde id på linje

                        set_cell_value(_row.Cells["Company"], GlobalVar.ActiveId.ToString(), typeof(int));
                        set_cell_value(_row.Cells["KladdeId"], current_id.ToString(), typeof(int));

                        // sæt Beløb til at være 0 hvis der er blanks
                        if (_row.Cells["Belob"].Value != null && string.IsNullOrEmpty(_row.Cells["Belob"].Value.ToString()))
                            set_cell_value(_row.Cells["Belob"], "0", typeof(decimal));

                        // An empty due date is filled from update_due_date, which is called with
                        // the grid's active row.
                        if (_row.Cells["due_date"].Value != null && string.IsNullOrEmpty(_row.Cells["due_date"].Value.ToString()))
                            set_cell_value(_row.Cells["due_date"], update_due_date(grid.ActiveRow).ToString(), typeof(DateTime));

                        // sæt Dim til tom hvis ikke er i brug
                        if (_row.Cells["Dim"].Value == null || _row.Cells["Dim"].Value == DBNull.Value)
                            set_cell_value(_row.Cells["Dim"], "", typeof(string));

                        string _valuta = _row.Cells["Valuta"].Value.ToString();

                        decimal _Kurs = 0;
                        _ = decimal.TryParse(_row.Cells["Kurs"].Value.ToString(), out _Kurs);

                        // hvis valuta er blank
                        if (_row.Cells["Valuta"].Value == null || (_row.Cells["Valuta"].Value != null && string.IsNullOrEmpty(_row.Cells["Valuta"].Value.ToString())))
                        {
                            // A blank currency becomes the standard currency with a rate of 100.
                            set_cell_value(_row.Cells["Valuta"], GlobalVar.ActiveStdValuta, typeof(string));
                            set_cell_value(_row.Cells["Kurs"], "100", typeof(decimal));
                        }

                        // A blank Kurs takes the rate of the line's own currency whenever Valuta is
                        // non-null.
                        if (_row.Cells["Kurs"].Value == null || (_row.Cells["Kurs"].Value != null && string.IsNullOrEmpty(_row.Cells["Kurs"].Value.ToString())))
                        {
                            if (_row.Cells["Valuta"].Value != null)
                                set_cell_value(_row.Cells["Kurs"], db_currency_func.get_currency_rate(_valuta, cn.da).ToString(), typeof(decimal));
                            else
                                set_cell_value(_row.Cells["Kurs"], "100", typeof(decimal));
                        }

                        // opdater til databasen
                        // KasseKladde
                        _dt_insert_update_to_db = new DataTable();
                        // The write goes through a copy without the BelobDebit and BelobKredit
                        // columns. Accepting changes on the copy clears its row states before the
                        // single row at _count is written.
                        _dt_insert_update_to_db = _dsKasseKladde.Tables["KasseKladde"].Copy();
                        _dt_insert_update_to_db.Columns.Remove("BelobDebit");
                        _dt_insert_update_to_db.Columns.Remove("BelobKredit");
                        _dt_insert_update_to_db.AcceptChanges();

                        // An existing line is updated using id as the key. A new line is inserted,
                        // and the id that is returned is stored back in the bound row, so the next
                        // commit of this row becomes an update instead of a second insert.
                        if (line_id > 0)
                        {
                            ToolLib.DbFunctionsAll.DoUpdate_WOC(_dt_insert_update_to_db, _count, 1, true, "id", cn.cn);
                        }
                        else
                        {
                            line_id = ToolLib.DbFunctionsAll.DoInsert_WOC(_dt_insert_update_to_db, _count, 1, true, cn.cn);
                            _dsKasseKladde.Tables["KasseKladde"].Rows[_count]["id"] = line_id;
                        }

                        // Accepting changes makes HasChanges false until the next edit, so a
                        // repeated row update with no edits takes the cancel path below.
                        // UpdateBeholdninger then runs.
                        _dsKasseKladde.AcceptChanges();

                        UpdateBeholdninger();

                    }
                    else
                    {
                        cancel_update_addrow("CancelUpdate");
                    }
                    // by default valid fejl
                    UltraGridCell _cell2 = null;
                    // The row is validated once more on both paths, including the one that only
                    // cancels the add-row update.
                    validate_row_data(_row, false, ref _cell2);
                }
            }
        }

        #endregion
    }
}
