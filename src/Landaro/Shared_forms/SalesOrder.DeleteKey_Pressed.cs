/*
 * Holds the line-grid handlers of the sales order form: an F5-style lookup for the active cell,
 * deletion of a sales line, popups for line remarks, scrolling a row to the middle of the view and
 * re-validating the current cell. DeleteKey_Pressed does the most work. It checks whether the line
 * may be removed and deletes its table row through the shared connection. It then clears linked
 * pick-list rows, inventory transactions and, for EDB_udstyr lines, linked FAKLIN_TMP rows, and
 * picks a new active row. The lookup, the delete and the validation all act on GridLines.ActiveRow
 * or a row passed in, and share form fields such as _ds_lines, _line_list and _dt_accounting.
 */
using System;
using System.Linq;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens a search dialog for the VareNr or Betegnelse column and writes the chosen number
        /// into VareNr; which dialog opens depends on the row's LinieType. On Lokation, LinieType
        /// and Dim it only leaves edit mode, and on other columns it does nothing.
        /// </summary>
        private void ShowActiveCellValueList()
        {
            string _retValue = "";
            if (GridLines.ActiveRow != null && GridLines.ActiveCell != null)
            {
                Infragistics.Win.UltraWinGrid.UltraGridCell _cell = GridLines.ActiveCell;
                if (_cell.Column.Key == "VareNr" || _cell.Column.Key == "Betegnelse")
                {
                    int _linetype_int = 0;
                    // If LinieType can't be parsed, TryParse leaves 0, and that value is cast to
                    // the enum, so the row falls into whichever branch matches value 0, or into
                    // neither.
                    int.TryParse(GridLines.ActiveRow.Cells["LinieType"].Value.ToString(), out _linetype_int);
                    Landaro.Utilities.SalesLineTypes _linetype = (Landaro.Utilities.SalesLineTypes)_linetype_int;

                    // Hvis Vare i linien ........
                    if (_linetype == Landaro.Utilities.SalesLineTypes.Vare)
                    {
                        // The wait form is shown only while GetStaticProductsList runs and is
                        // disposed before the search dialog opens, so it never covers the dialog.
                        _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Indlæser.. [ Vare ]..", 500);
                        Landaro.Utilities.ProductTools.GetStaticProductsList(true);
                        _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        System.Windows.Forms.DialogResult _d_result = System.Windows.Forms.DialogResult.None;
                        // The current VareNr text is passed as the starting search value. The
                        // returned number is used only when the dialog result is OK, so Cancel
                        // leaves the cell unchanged.
                        string _varenr = Landaro.Functions.F5_search.search_of_products(GridLines.ActiveRow.Cells["VareNr"].Text, ref _d_result, this.Name);
                        if (_d_result == System.Windows.Forms.DialogResult.OK) { _retValue = _varenr; }
                        if (_retValue != "")
                        {
                            // Both line types write into VareNr, even when the search started from
                            // the Betegnelse column. The cell is activated first so that focus
                            // ends on the field that received the value.
                            GridLines.ActiveRow.Cells["VareNr"].Activate();
                            GridLines.ActiveRow.Cells["VareNr"].Value = _retValue;
                        }
                    }
                    // Hvis Finanskonto i linien ........
                    else if (_linetype == Landaro.Utilities.SalesLineTypes.Finanskonto)
                    {
                        // The account table is built only on this path and only while it has no
                        // rows. Later lookups then reuse the cached _dt_accounting instead of
                        // rebuilding it from InMemoryLists.
                        if (_dt_accounting.TableName != "FinansKonti" && _dt_accounting.Rows.Count == 0)
                        {
                            _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.SetLoaderText("Indlæser.. [ Finanskonti ]..", 500);
                            if (_dt_accounting.Rows.Count == 0)
                            {
                                // Accounts are sorted by account_no before conversion, so the
                                // search list opens in account-number order.
                                _dt_accounting = Landaro.Utilities.ListConverter.ListConverter_ToDataTable(Landaro.Functions.InMemoryLists.FinancialAccounts().OrderBy(ob => ob.account_no).ToList(), "Finanskonti");
                            }
                            _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                        }

                        System.Windows.Forms.DialogResult _d_result = System.Windows.Forms.DialogResult.None;
                        // Unlike the product search, no starting text is passed, and the result is
                        // also rejected when it is empty even if the dialog returned OK.
                        string _kontonr = Landaro.Functions.F5_search.search_of_accounts(_dt_accounting, "", ref _d_result, "KontoNr");
                        if (_d_result == System.Windows.Forms.DialogResult.OK && _kontonr != "") { _retValue = _kontonr; }
                        if (_retValue != "")
                        {
                            GridLines.ActiveRow.Cells["VareNr"].Activate();
                            GridLines.ActiveRow.Cells["VareNr"].Value = _retValue;
                        }
                    }
                }
                else if (_cell.Column.Key == "Lokation" || _cell.Column.Key == "LinieType" || _cell.Column.Key == "Dim")
                {
                    GridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                }
            }
        }
        /// <summary>
        /// Deletes one sales line, the given row or else the active row, after an optional Yes/No
        /// prompt. It refuses lines that carry batch/serial numbers under the batch licence, and
        /// lines with movement. On a successful table delete it cleans up dependent data, removes
        /// the grid row, reactivates a neighbour row and finally recalculates the header totals.
        /// </summary>
        private void DeleteKey_Pressed(bool _show_MessageBox, Infragistics.Win.UltraWinGrid.UltraGridRow sel_row = null)
        {
            if (sel_row == null && GridLines.ActiveRow != null) { sel_row = GridLines.ActiveRow; }
            if (sel_row != null)
            {
                // Starts at No so that only an explicit Yes, from the prompt or from
                // _show_MessageBox being false, leads to deletion.
                System.Windows.Forms.DialogResult _d_result = System.Windows.Forms.DialogResult.No;
                if (_show_MessageBox)
                {
                    _d_result = Landaro.Utilities.LandaroMessageBox.Show("Er du sikker?\nSlet linje : [ " + sel_row.Cells["Betegnelse"].Value.ToString() + " ]", "Slet!", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                }
                else { _d_result = System.Windows.Forms.DialogResult.Yes; }

                if (_d_result == System.Windows.Forms.DialogResult.Yes)
                {
                    // A single connection serves the table delete, the pick-list cleanup, the
                    // inventory updates and calc_head_totals. The using block disposes it on every
                    // path, including the early return below.
                    using (Landaro.DAL.db_conn _cn = new Landaro.DAL.db_conn(this.Name))
                    {
                        try
                        {
                            // The line detail boxes are zeroed before any checks, so they read
                            // zero even when the delete is refused later. The F2 specifier has no
                            // effect on a string argument, so each box shows the text of ToString,
                            // "0.00" here.
                            decimal _decimal = 0.00M;
                            tbLinjeSubtotal.Text = string.Format("{0:F2}", _decimal.ToString("#,##0.00"));
                            tbAfgiftPrEnhed.Text = string.Format("{0:F2}", _decimal.ToString("#,##0.00"));
                            tbAfgiftPrLinje.Text = string.Format("{0:F2}", _decimal.ToString("#,##0.00"));
                            tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", _decimal.ToString("#,##0.00"));
                            tbLinjeMomsProcent.Text = string.Format("{0:F2}", _decimal.ToString("#,##0.00"));
                            tbLinjeMomsBelob.Text = string.Format("{0:F2}", _decimal.ToString("#,##0.00"));
                            tbLinjeRabatBelob.Text = string.Format("{0:F2}", _decimal.ToString("#,##0.00"));
                            tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", _decimal.ToString("#,##0.00"));
                            // The two quantity boxes use the global decimals format instead of the
                            // fixed two-decimal pattern of the amount boxes.
                            tbLinjeTotalLevAntal.Text = string.Format("{0:F2}", _decimal.ToString(Landaro.Utilities.GlobalVar.use_decimals_format));
                            tbLinjeTotalFakAntal.Text = string.Format("{0:F2}", _decimal.ToString(Landaro.Utilities.GlobalVar.use_decimals_format));

                            // The index is taken from sel_row's own list object, so the table row
                            // passed to DoDelete_WOC is the grid row removed further down.
                            System.Data.DataRow _dr = ((System.Data.DataRowView)(sel_row.ListObject)).Row;
                            int _num = _ds_lines.Tables[_line_table_name].Rows.IndexOf(_dr);

                            // The list index is captured before the row is deleted. Afterwards the
                            // row is gone and this value is used to pick the row above it as the
                            // new active row.
                            int p = sel_row.ListIndex;

                            long _id_ident = 0;
                            // identification_id ties the line to its inventory transactions. An
                            // empty or unparsable value stays 0, and then no transactions are
                            // removed further down.
                            long.TryParse(sel_row.Cells["identification_id"].Value.ToString(), out _id_ident);

                            string _product_no = "";
                            _product_no = sel_row.Cells["VareNr"].Value.ToString();

                            decimal _t_take_out = new decimal(0.00);
                            // The null check avoids calling ToString on a missing value. Text that
                            // doesn't parse, such as an empty value, leaves the quantity at 0,
                            // which counts as no movement.
                            if (sel_row.Cells["FakAntal"].Value != null) { decimal.TryParse(sel_row.Cells["FakAntal"].Value.ToString(), out _t_take_out); }
                            decimal _t_qty = new decimal(0.00);
                            if (sel_row.Cells["Antal"].Value != null) { decimal.TryParse(sel_row.Cells["Antal"].Value.ToString(), out _t_qty); }
                            string _serial1 = "";
                            _serial1 = sel_row.Cells["serial_number"].Value.ToString();
                            string _batch1 = "";
                            _batch1 = sel_row.Cells["batch_number"].Value.ToString();

                            int _linetype_int = 0;
                            int.TryParse(sel_row.Cells["LinieType"].Value.ToString(), out _linetype_int);
                            Landaro.Utilities.SalesLineTypes _linetype = Landaro.Utilities.SalesLineTypes.Vare;
                            _linetype = (Landaro.Utilities.SalesLineTypes)_linetype_int;

                            bool _deleteNotWithBatchSerie = false;
                            // The batch/serial block only applies when the licence flag is on. A
                            // non-empty serial number or batch number is enough to refuse the
                            // delete.
                            if (Landaro.Utilities.LicenseUtils.BatchSerie)
                            {
                                if (_serial1 != "") { _deleteNotWithBatchSerie = true; }
                                if (_batch1 != "") { _deleteNotWithBatchSerie = true; }
                            }

                            if (_deleteNotWithBatchSerie)
                            {
                                Landaro.Utilities.LandaroMessageBox.Show("Linje med batch/serie -nr. angivet, kan ikke slettes!.\nBatch/Serie [ " + _batch1 + "/" + _serial1 + " ]\n\nFjern batch/serie -nr. fra linjen!\n-Højreklik og vælg [Vis/angiv batch/serie -nr.]", "Advarsel", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            }
                            else
                            {
                                // A line counts as moved when FakAntal is non-zero and differs
                                // from Antal. For example, Antal 5 with FakAntal 2 is refused,
                                // while FakAntal 0, or FakAntal 5 with Antal 5, goes on to delete.
                                if (_t_take_out != Convert.ToDecimal("0.00") && _t_qty != _t_take_out)
                                { Landaro.Utilities.LandaroMessageBox.Show("Linje med bevægelse kan ikke slettes!. Leveret/Faktureret antal [ " + _t_take_out.ToString(Landaro.Utilities.GlobalVar.use_decimals_format) + " ]", "Advarsel", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand); }
                                else
                                {
                                    GridLines.Refresh();

                                    // The follow-up cleanup and the grid-row removal run only when
                                    // DoDelete_WOC returns 1. With any other result the grid row
                                    // stays, and only the totals recalculation below still runs.
                                    if (ToolLib.DbFunctionsAll.DoDelete_WOC(_ds_lines.Tables[_line_table_name], _num, "id", _cn.cn) == 1)
                                    {
                                        bool _localICheckBatchSerieSalesPick = Landaro.Utilities.LicenseUtils.BatchSerie;

                                        if (_localICheckBatchSerieSalesPick)
                                        {
                                            try
                                            {
                                                System.Data.DataTable _dt = new System.Data.DataTable();

                                                bool _isdel = false;
                                                // The pick-list rows are looked up by the first
                                                // entries of _head_list and _line_list, not by
                                                // values read from sel_row. A delete is attempted
                                                // only when the lookup finds rows.
                                                _dt = Landaro.DAL.db_mps_func.get_mps_sales_pick_list(_head_list[0].id, _line_list[0].id, _cn.da);
                                                if (_dt.Rows.Count > 0) { _isdel = Landaro.DAL.db_mps_func.delete_mps_sales_pick_list(_head_list[0].id, _line_list[0].id, _cn.da); }

                                                // The error box appears only when rows existed and
                                                // the delete call returned false. An empty pick list
                                                // is not treated as an error.
                                                if (!_isdel && _dt.Rows.Count > 0) { Landaro.Utilities.LandaroMessageBox.Show("Fejl ved sletning af mps salgslinje stykliste!", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk); }

                                            }
                                            catch (System.Exception _ex)
                                            {
                                                // Errors in the pick-list cleanup are logged and
                                                // swallowed, so the rest of the line deletion still
                                                // continues. The replacements strip slashes, spaces
                                                // and colons from the timestamp passed to the log
                                                // call.
                                                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Fejl ved sletning/oprydning i mps stykliste på salgsordre " + _line_list[0].BilagsNr.ToString() + " linje id: " + _line_list[0].id.ToString(), _ex, "");
                                            }
                                        }

                                        if (_id_ident > 0)
                                        {
                                            System.Data.DataTable _inven_transactions = new System.Data.DataTable();
                                            // The line's inventory transactions are deleted before
                                            // the product's stock summary is recalculated, so the
                                            // recalculation no longer counts them.
                                            _inven_transactions = Landaro.DAL.db_inven_transactions_func.delete_inven_transactions_by_identification_id(_id_ident, _cn.da);
                                            _inven_transactions.Clear();

                                            Landaro.Functions.InventoryFunctions.update_invensum_from_inven_transactions_one_product(_product_no, _cn.da);
                                        }

                                        // Linked FAKLIN_TMP rows are matched by the active
                                        // company, the same FakHvd_id, and a group_parent_id equal
                                        // to this line's group_id.
                                        if (_linetype == Landaro.Utilities.SalesLineTypes.EDB_udstyr) // Hvis EDB udstyr og der blev slettet [EDB_UDSTYR] linje. Så skal der også slettes tilknyttet fakturalinjer
                                        {
                                            using (Landaro.Utilities.EF.LandaroSalesOrdersEntities _ent = new Landaro.Utilities.EF.LandaroSalesOrdersEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                                            {
                                                int _FakHvd_id;
                                                System.Guid _gruId;

                                                // If either cell can't be parsed, TryParse leaves
                                                // the default value, and the query then matches rows
                                                // that carry those default keys.
                                                int.TryParse(Convert.ToString(sel_row.Cells["FakHvd_id"].Value), out _FakHvd_id);
                                                System.Guid.TryParse(Convert.ToString(sel_row.Cells["group_id"].Value), out _gruId);

                                                // ToList materializes the matches before the loop,
                                                // so removing entities from the context inside the
                                                // loop doesn't disturb the enumeration.
                                                var _faktura_linjer = _ent.FAKLIN_TMP
                                                    .Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.FakHvd_id == _FakHvd_id && w.group_parent_id == _gruId)
                                                    .OrderBy(ob => ob.BilagsNr).ThenBy(tb => tb.LinieNr).ToList();

                                                foreach (var _en_fak_linje in _faktura_linjer)
                                                {
                                                    long _id_ident_fak;
                                                    long.TryParse(Convert.ToString(_en_fak_linje.identification_id), out _id_ident_fak);

                                                    // ..and remove it from context.
                                                    _ent.FAKLIN_TMP.Remove(_en_fak_linje);

                                                    // Each linked invoice line gets the same inventory
                                                    // cleanup as the main line: its transactions are
                                                    // removed and then the stock summary of its own
                                                    // VareNr is recalculated.
                                                    if (_id_ident_fak > 0)
                                                    {
                                                        System.Data.DataTable _inven_transactions = new System.Data.DataTable();
                                                        _inven_transactions = Landaro.DAL.db_inven_transactions_func.delete_inven_transactions_by_identification_id(_id_ident_fak, _cn.da);
                                                        _inven_transactions.Clear();

                                                        Landaro.Functions.InventoryFunctions.update_invensum_from_inven_transactions_one_product(_en_fak_linje.VareNr, _cn.da);
                                                    }
                                                    // Save context.
                                                    _ent.SaveChanges();
                                                }
                                            }
                                        }

                                        // Delete(false) removes the grid row without the grid's
                                        // own confirmation, since the user was already asked
                                        // above. AcceptChanges then commits the deletion in the
                                        // DataSet so it isn't left as a pending change.
                                        sel_row.Delete(false);
                                        _ds_lines.AcceptChanges();

                                        if (GridLines.Rows.Count > 0)
                                        {
                                            // The row above the deleted one becomes active. For
                                            // example, deleting the row at index 3 activates index
                                            // 2, and deleting index 0 activates the new first row.
                                            if (p > 0) { GridLines.Rows[p - 1].Activate(); GridLines.Rows[p - 1].Selected = true; }
                                            else { GridLines.Rows[0].Activate(); GridLines.Rows[0].Selected = true; }

                                            Infragistics.Win.UltraWinGrid.UltraGridRow _activeRow_a = GridLines.ActiveRow;
                                            if (_activeRow_a != null)
                                            {
                                                _activeRow_a.Activate();
                                                _activeRow_a.Selected = true;
                                                if (_activeRow_a != null)
                                                {
                                                    // The cell that receives focus follows the sales
                                                    // settings in this order: LeveringsDato if
                                                    // linedate_field_tab is set, else LinieType if
                                                    // linetype_field_tab is set, else VareNr.
                                                    if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                                    {
                                                        _activeRow_a.Cells["LeveringsDato"].Activate();
                                                        _activeRow_a.Cells["LeveringsDato"].Selected = true;
                                                    }
                                                    else if (Landaro.Parameters.sales_settings.linetype_field_tab)
                                                    {
                                                        _activeRow_a.Cells["LinieType"].Activate();
                                                        _activeRow_a.Cells["LinieType"].Selected = true;
                                                    }
                                                    else
                                                    {
                                                        _activeRow_a.Cells["VareNr"].Activate();
                                                        _activeRow_a.Cells["VareNr"].Selected = true;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                _activeRow_a = GridLines.Rows.Last() as Infragistics.Win.UltraWinGrid.UltraGridRow;
                                                _activeRow_a.Activate();
                                                _activeRow_a.Selected = true;
                                                if (_activeRow_a != null)
                                                {
                                                    if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                                    {
                                                        _activeRow_a.Cells["LeveringsDato"].Activate();
                                                        _activeRow_a.Cells["LeveringsDato"].Selected = true;
                                                    }
                                                    else if (Landaro.Parameters.sales_settings.linetype_field_tab)
                                                    {
                                                        _activeRow_a.Cells["LinieType"].Activate();
                                                        _activeRow_a.Cells["LinieType"].Selected = true;
                                                    }
                                                    else
                                                    {
                                                        _activeRow_a.Cells["VareNr"].Activate();
                                                        _activeRow_a.Cells["VareNr"].Selected = true;
                                                    }
                                                }
                                            }
                                            // The extra false arguments are passed to ExitEditMode
                                            // so the new active cell is not left in edit mode
                                            // after the focus change.
                                            GridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, false, false);
                                        }
                                        else
                                        {
                                            // When the last line was deleted, a fresh empty line
                                            // is inserted so the grid is never left without rows.
                                            // An Enter key press is then sent to the focused
                                            // control.
                                            InsertNewLine();
                                            GridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, false, false);
                                            System.Windows.Forms.SendKeys.Send("{ENTER}");
                                        }
                                    }
                                    // The totals are recalculated after any attempted delete that
                                    // passed the checks, whether or not DoDelete_WOC succeeded. A
                                    // refused line never reaches this call.
                                    calc_head_totals(_cn.cn, false);
                                    return;
                                }
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // Any exception in the delete path is logged with the method name, and
                            // the user sees no message box for it.
                            Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrder.cs DeleteKey_Pressed(#Delete)", ex, "");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows a remark popup for a product only when VisPopupBem is set and the remark isn't
        /// empty. Earlier line-remark popups are always closed first, so at most one remains open.
        /// </summary>
        private void ShowLineRemarkPopup(string ProductNo, string ProductName, string Remark, bool VisPopupBem)
        {
            RemoveLineRemarkPopup();

            if (VisPopupBem && !string.IsNullOrEmpty(Remark))
            {
                // The popup key is "[LineRemark] " plus the product number. RemoveLineRemarkPopup
                // finds it through that prefix and leaves other alert windows on
                // DesktopAlert_header open.
                Landaro.Utilities.MessageBoxLandaro_popup.Show(DesktopAlert_header, "Vare BEMÆRK!", Remark, "(" + ProductNo + ")  " + ProductName, "[LineRemark] " + ProductNo, false, new System.Drawing.Size(300, 200), false, Infragistics.Win.DefaultableBoolean.False, 5000, System.Drawing.Color.FromArgb(181, 239, 254), System.Drawing.Color.FromArgb(223, 241, 252), 12);
            }
        }
        /// <summary>
        /// Closes every open alert on DesktopAlert_header whose key contains "[LineRemark]". Alerts
        /// with other keys stay open.
        /// </summary>
        private void RemoveLineRemarkPopup()
        {
            int i = 0;
            if (DesktopAlert_header.HasOpenWindows)
            {
                foreach (Infragistics.Win.Misc.UltraDesktopAlertWindowInfo _d in DesktopAlert_header.OpenWindows)
                {
                    if (_d.Key.Contains("[LineRemark]")) { _d.Close(); }
                    i = i + _d.Bounds.Size.Height;
                }
            }
        }

        /// <summary>
        /// Scrolls the active scroll region so that the given row sits roughly in the vertical
        /// middle of the visible rows.
        /// </summary>
        private void ScrollRowToMiddle(Infragistics.Win.UltraWinGrid.UltraGridRow row)
        {
            // Obtain a reference to the grid to save typecasting throughout this method.
            var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)row.Band.Layout.Grid;

            // Get a reference to the topmost element
            var uiElement = grid.DisplayLayout.UIElement;
            // Without a layout UI element or a row area, nothing can be measured, so the method
            // returns without scrolling.
            if (uiElement == null) return;

            // Get a reference to the area that displays the rows.
            var descendent = uiElement.GetDescendant(typeof(Infragistics.Win.UltraWinGrid.RowColRegionIntersectionUIElement));
            if (descendent == null) return;

            // Calculate the number of rows that should be above the row we want
            // to be centered. Integer division won't give us an exact answer.
            var desiredRowsAbove = (descendent.Rect.Height / row.Height) / 2;

            Infragistics.Win.UltraWinGrid.UltraGridRow firstRow = row;
            // The walk moves back one sibling per step and stops moving at the first sibling. A
            // row near the top therefore ends up with fewer rows above it and is not centred.
            for (int i = 0; i < desiredRowsAbove; i++)
            {
                if (firstRow.HasPrevSibling(false, true)) firstRow = firstRow.GetSibling(Infragistics.Win.UltraWinGrid.SiblingRow.Previous, false, true);
            }

            // Making the computed row the first visible row leaves the target row about halfway
            // down the region.
            grid.ActiveRowScrollRegion.FirstRow = firstRow;
        }

        /// <summary>
        /// Resets _cell_is_ok to false and returns its value after the call. When there is no
        /// current cell, no active row, or _line_list doesn't hold exactly one entry, the
        /// two-argument check is skipped and the result stays false.
        /// </summary>
        private bool validate_cell_if_changed(bool _with_message)
        {
            _cell_is_ok = false;
            if (_current_cell != null && _line_list.Count == 1 && GridLines.ActiveRow != null)
            {
                validate_cell_if_changed(_current_cell, _with_message);
            }
            return _cell_is_ok;
        }

        /// <summary>
        /// The parameterless form shows validation messages by default.
        /// </summary>
        private bool validate_cell_if_changed() => validate_cell_if_changed(true);
    }
}
