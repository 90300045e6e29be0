/*
 * Handles the line grid of the sales order form. It opens a product or financial-account search,
 * or a dropdown, for the active cell, and deletes a line together with its stored record and
 * inventory postings. It also shows and clears desktop alerts carrying a product remark, scrolls a
 * row toward the grid's middle, and validates the cell being edited. The methods share form state:
 * GridLines and its active row, the line dataset _ds_lines, the single-entry _line_list holding
 * the line as last stored, and _cell_is_ok, which validate_cell_if_changed both sets and returns.
 * Deletion checks batch/serial and movement rules before it touches the database, then moves focus
 * to a neighbouring row and recalculates the head totals.
 */
using Landaro.DAL;
using Landaro.Functions;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ToolLib;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.Loader;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : Form
    {
        #region metoder

        /// <summary>
        /// Acts on the active cell only. VareNr and Betegnelse open a search that depends on the
        /// row's LinieType, and Lokation, LinieType and Dim toggle their dropdown. Nothing happens
        /// without both an active row and an active cell.
        /// </summary>
        void ShowActiveCellValueList()
        {
            // Stays empty unless a search ends with OK, and the grid is only written when it is
            // non-empty, so a cancelled search leaves the cell as it was.
            string data = "";
            if (GridLines.ActiveRow != null && GridLines.ActiveCell != null)
            {
                UltraGridCell cell = GridLines.ActiveCell;
                if (cell.Column.Key == "VareNr" || cell.Column.Key == "Betegnelse")
                {
                    // Line types other than "Vare" and "Finans", such as text lines, get no search
                    // here.
                    if (GridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
                    {
                        // A small wait form stays up while the static product list is loaded, and
                        // it is closed and disposed before the modal search opens.
                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Indlæser.. [ Vare ]..", 500);
                        ProductTools.GetStaticProductsList(true);
                        _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        DialogResult _search_result = DialogResult.None;
                        // The search starts from the row's current VareNr text. It reports through
                        // the ref DialogResult, and the returned number is only used when that
                        // result is OK.
                        string search_data = F5_search.search_of_products(GridLines.ActiveRow.Cells["VareNr"].Text, ref _search_result, this.Name);
                        if (_search_result == DialogResult.OK)
                        {
                            data = search_data;
                        }
                        if (data != "")
                        {
                            // The VareNr cell is activated before it is written, so the chosen
                            // number lands in the product-number column even when the search was
                            // opened from Betegnelse.
                            GridLines.ActiveRow.Cells["VareNr"].Activate();
                            GridLines.ActiveRow.Cells["VareNr"].Value = data;
                        }

                    }
                    else if (GridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                    {
                        // The account table is built only once, when it is still empty. Later
                        // searches reuse the cached _dt_accounting, which is ordered by account
                        // number and named "Finanskonti".
                        if (_dt_accounting.TableName != "FinansKonti" && _dt_accounting.Rows.Count == 0)
                        {
                            _runWaitForm = new WaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.SetLoaderText("Indlæser.. [ Finanskonti ]..", 500);
                            if (_dt_accounting.Rows.Count == 0)
                            {
                                _dt_accounting = ListConverter.ListConverter_ToDataTable(InMemoryLists.FinancialAccounts().OrderBy(ob => ob.account_no).ToList(), "Finanskonti");
                            }
                            _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                        }
                        DialogResult _search_result = DialogResult.None;
                        // Searches the cached account table with an empty start text. An OK result
                        // with an empty string still leaves data empty, so nothing is written.
                        string search_data = F5_search.search_of_accounts(_dt_accounting, "", ref _search_result, "KontoNr");
                        if (_search_result == DialogResult.OK)
                        {
                            if (search_data != "")
                            {
                                data = search_data;
                            }
                        }
                        if (data != "")
                        {
                            // As for products, the chosen account number goes into the VareNr
                            // column, which holds the number for both product and financial lines.
                            GridLines.ActiveRow.Cells["VareNr"].Activate();
                            GridLines.ActiveRow.Cells["VareNr"].Value = data;
                        }
                    }

                }
                else if (cell.Column.Key == "Lokation" || cell.Column.Key == "LinieType" || cell.Column.Key == "Dim")
                {
                    // These three columns use dropdown lists, so the key opens or closes the list
                    // instead of opening a search.
                    GridLines.PerformAction(UltraGridAction.ToggleDropdown, false, false);
                }

            }
        }

        /// <summary>
        /// Deletes sel_row, or the active row when sel_row is null, after an optional Yes/No
        /// prompt. Passing false for _show_MessageBox deletes without asking. Lines with
        /// batch/serial numbers (under the BatchSerie license) or with delivered/invoiced movement
        /// are refused with a warning.
        /// </summary>
        void DeleteKey_Pressed(bool _show_MessageBox, UltraGridRow sel_row)
        {
            if (sel_row == null && GridLines.ActiveRow != null) { sel_row = GridLines.ActiveRow; }
            if (sel_row != null)
            {
                DialogResult _Yesno = DialogResult.No;
                if (_show_MessageBox)
                {
                    _Yesno = LandaroMessageBox.Show(
                        "Er du sikker?\nSlet linje : [ " +
                        sel_row.Cells["Betegnelse"].Value.ToString() + " ]"
                        , "Slet!"
                        , MessageBoxButtons.YesNo
                        , MessageBoxIcon.Question);
                }
                else
                {
                    // With no prompt, deletion goes ahead as if the user had answered Yes.
                    _Yesno = DialogResult.Yes;
                }
                if (_Yesno == DialogResult.Yes)
                {
                    // One connection serves the database delete, the MPS pick-list cleanup and the
                    // inventory recalculation, and it is disposed when the block ends.
                    using (db_conn conn = new db_conn(this.Name))
                    {
                        try
                        {
                            decimal d = new decimal(0.00);
                            // Resets the line detail text boxes to zero before anything else, so
                            // they show no stale amounts even when the delete is then refused.
                            tbLinjeSubtotal.Text = string.Format("{0:F2}", d.ToString("#,##0.00"));
                            tbAfgiftPrEnhed.Text = string.Format("{0:F2}", d.ToString("#,##0.00"));
                            tbAfgiftPrLinje.Text = string.Format("{0:F2}", d.ToString("#,##0.00"));
                            tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", d.ToString("#,##0.00"));
                            tbLinjeMomsProcent.Text = string.Format("{0:F2}", d.ToString("#,##0.00"));
                            tbLinjeMomsBelob.Text = string.Format("{0:F2}", d.ToString("#,##0.00"));
                            tbLinjeRabatBelob.Text = string.Format("{0:F2}", d.ToString("#,##0.00"));
                            tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", d.ToString("#,##0.00"));
                            tbLinjeTotalLevAntal.Text = string.Format("{0:F2}", d.ToString(Landaro.Utilities.GlobalVar.use_decimals_format));
                            tbLinjeTotalFakAntal.Text = string.Format("{0:F2}", d.ToString(Landaro.Utilities.GlobalVar.use_decimals_format));
                            // The data-table index comes from sel_row's own list object, so the
                            // database delete and the grid delete target the same line.
                            DataRow temRow = ((DataRowView)sel_row.ListObject).Row;
                            int del_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(temRow);
                            // The grid position is captured before the delete so that the row
                            // above the removed one can be activated afterwards.
                            int grid_index = sel_row.ListIndex;
                            long identification_id = 0;
                            // An id that does not parse stays 0, and this later skips the
                            // inventory-transaction cleanup.
                            long.TryParse(sel_row.Cells["identification_id"].Value.ToString(), out identification_id);
                            string Produkt_Nr = "";
                            Produkt_Nr = sel_row.Cells["VareNr"].Value.ToString();
                            decimal delev_fakt_antal = new decimal(0.00);
                            // FakAntal and Antal default to 0 when a cell is null or does not
                            // parse.
                            if (sel_row.Cells["FakAntal"].Value != null)
                            {
                                decimal.TryParse(sel_row.Cells["FakAntal"].Value.ToString(), out delev_fakt_antal);
                            }
                            decimal antal = new decimal(0.00);
                            if (sel_row.Cells["Antal"].Value != null)
                            {
                                decimal.TryParse(sel_row.Cells["Antal"].Value.ToString(), out antal);
                            }
                            string serien_no = "";
                            serien_no = sel_row.Cells["serial_number"].Value.ToString();
                            string batch_no = "";
                            batch_no = sel_row.Cells["batch_number"].Value.ToString();


                            bool no_delete_batch_serial = false;
                            // The batch/serial block applies only when the BatchSerie license is
                            // on, and either number alone is enough to refuse the delete.
                            if (LicenseUtils.BatchSerie)
                            {
                                if (serien_no != "" || batch_no != "")
                                {
                                    no_delete_batch_serial = true;
                                }
                            }
                            if (no_delete_batch_serial)
                            {
                                LandaroMessageBox.Show(
                                    "Linje med batch/serie -nr. angivet, kan ikke slettes!." + "\nBatch/Serie [ " + batch_no + "/" + serien_no + " ]" + "\n" +
                                    "\n" + "Fjern batch/serie -nr. fra linjen!" + "\n" + "-Højreklik og vælg [Vis/angiv batch/serie -nr.]",
                                    "Advarsel",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
                            }
                            else if (delev_fakt_antal != new decimal(0.00) && antal != delev_fakt_antal)
                            {
                                LandaroMessageBox.Show(
                                    "Linje med bevægelse kan ikke slettes!. Leveret/Faktureret antal [ " + delev_fakt_antal.ToString(GlobalVar.use_decimals_format) +
                                    " ]",
                                    "Advarsel",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
                            }
                            else
                            {
                                GridLines.Refresh();
                                // Only when the delete call returns 1 do the follow-up steps run.
                                // Any other result leaves the grid row, the inventory and the
                                // totals untouched.
                                if (DbFunctionsAll.DoDelete_WOC(_ds_lines.Tables[_line_table_name], del_index, "id", conn.cn) == 1)
                                {
                                    // Under the Production license, an MPS sales pick list stored
                                    // for the first entries of _head_list and _line_list is
                                    // deleted. A failure only shows a message or writes a log
                                    // entry, and the rest of the deletion carries on.
                                    if (LicenseUtils.Production)
                                    {
                                        try
                                        {
                                            if (db_mps_func.get_mps_sales_pick_list(_head_list[0].id, _line_list[0].id, conn.da).Rows.Count > 0)
                                            {
                                                if (!db_mps_func.delete_mps_sales_pick_list(_head_list[0].id, _line_list[0].id, conn.da))
                                                {
                                                    LandaroMessageBox.Show(
                                                        "Fejl ved sletning af mps salgslinje stykliste!",
                                                        "Information",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Information);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Fejl ved sletning/oprydning i mps stykliste på salgsordre " + _line_list[0].BilagsNr.ToString() + " linje id: " + _line_list[0].id.ToString(), ex, "");
                                        }

                                    }
                                    // A line with an identification id has inventory transactions,
                                    // which are removed before the product's inventory summary is
                                    // rebuilt from the transactions that remain.
                                    if (identification_id > 0)
                                    {
                                        db_inven_transactions_func.delete_inven_transactions_by_identification_id(identification_id, conn.da).Clear();
                                        InventoryFunctions.update_invensum_from_inven_transactions_one_product(Produkt_Nr, conn.da, false, false);
                                    }
                                    // The grid row is removed without its own confirmation,
                                    // because the user was already asked above. AcceptChanges then
                                    // drops the deleted row from the dataset so it is not held as
                                    // a pending change.
                                    sel_row.Delete(false);
                                    _ds_lines.AcceptChanges();

                                    // Focus goes to the row just above the removed one, or to the
                                    // first row when the top row was deleted. For example,
                                    // deleting grid index 3 activates index 2, and deleting index
                                    // 0 activates the new index 0.
                                    if (GridLines.Rows.Count > 0)
                                    {
                                        if (grid_index > 0)
                                        {
                                            GridLines.Rows[grid_index - 1].Activate();
                                            GridLines.Rows[grid_index - 1].Selected = true;
                                        }
                                        else
                                        {
                                            GridLines.Rows[0].Activate();
                                            GridLines.Rows[0].Selected = true;
                                        }
                                        // If activation left no active row, the last row is used
                                        // instead. In both branches the cell that gets focus
                                        // follows the sales settings: LeveringsDato first, then
                                        // LinieType, else VareNr.
                                        if (GridLines.ActiveRow != null)
                                        {
                                            UltraGridRow new_row = GridLines.ActiveRow;
                                            new_row.Activate();
                                            new_row.Selected = true;
                                            if (new_row != null)
                                            {
                                                if (global::Landaro.Parameters.sales_settings.linedate_field_tab)
                                                {
                                                    new_row.Cells["LeveringsDato"].Activate();
                                                    new_row.Cells["LeveringsDato"].Selected = true;
                                                }
                                                else if (global::Landaro.Parameters.sales_settings.linetype_field_tab)
                                                {
                                                    new_row.Cells["LinieType"].Activate();
                                                    new_row.Cells["LinieType"].Selected = true;
                                                }
                                                else
                                                {
                                                    new_row.Cells["VareNr"].Activate();
                                                    new_row.Cells["VareNr"].Selected = true;
                                                }
                                            }
                                            // Edit mode is entered on the chosen cell so the user
                                            // can type straight into it.
                                            GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                        }
                                        else
                                        {
                                            UltraGridRow new_row = GridLines.Rows.Last();
                                            new_row.Activate();
                                            new_row.Selected = true;
                                            if (new_row != null)
                                            {
                                                if (global::Landaro.Parameters.sales_settings.linedate_field_tab)
                                                {
                                                    new_row.Cells["LeveringsDato"].Activate();
                                                    new_row.Cells["LeveringsDato"].Selected = true;
                                                }
                                                else if (global::Landaro.Parameters.sales_settings.linetype_field_tab)
                                                {
                                                    new_row.Cells["LinieType"].Activate();
                                                    new_row.Cells["LinieType"].Selected = true;
                                                }
                                                else
                                                {
                                                    new_row.Cells["VareNr"].Activate();
                                                    new_row.Cells["VareNr"].Selected = true;
                                                }
                                            }
                                            GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                        }
                                    }
                                    else
                                    {
                                        // When the last line was deleted, a fresh empty line is
                                        // inserted and put into edit mode, so the grid always
                                        // keeps at least one line to type in.
                                        InsertNewLine();
                                        GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                        // Queues an Enter key press for the focused control once
                                        // edit mode is on.
                                        SendKeys.Send("{ENTER}");
                                    }
                                    // Head totals are recalculated only after a successful delete,
                                    // on the same connection.
                                    calc_head_totals(conn.cn);
                                }
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // Any exception in the deletion is logged and mailed, with a
                            // timestamp-based name free of slashes, spaces and colons, and no
                            // message box is shown.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs DeleteKey_Pressed(#Delete)", ex, "");
                        }

                    }

                }
            }
        }
        /// <summary>
        /// Any earlier line-remark alert is always closed first, so at most one remark alert from
        /// this method is open. A new alert is shown only when VisPopupBem is true and the remark
        /// is not empty. Its key starts with "[LineRemark]", the marker RemoveLineRemarkPopup looks
        /// for.
        /// </summary>
        private void ShowLineRemarkPopup(string ProductNo, string ProductName, string Remark, bool VisPopupBem)
        {
            RemoveLineRemarkPopup(); // fjern evt. ikke mere aktiv vare-info desktop-notifikationer.
            if (VisPopupBem && !string.IsNullOrEmpty(Remark))
            {
                MessageBoxLandaro_popup.Show(
                    DesktopAlert_header,                                          // UltraDesktopAlert [UltraDesktopAlert]
                    "Vare BEMÆRK!",                                         // Title
                    Remark,                                                       // Content
                    "(" + ProductNo + ")  " + ProductName,                        // Group
                    "[LineRemark] " + ProductNo,                                  // Key
                    false,                                                        // CloseButton = show closebutton.
                    new Size(300, 200),
                    false,                                                        // UCreateButtonEnabled = show ecreatebutton.
                    DefaultableBoolean.False,                                     // AutoClosed.
                    5000,                                                         // AutoCloseDelayMilliSeconds.
                    Color.FromArgb(181, 239, 254),                                // GroupHeaderBackColor.
                    Color.FromArgb(223, 241, 252),                                // GroupClientAreaBackColor.
                    12                                                            // FontSize
                );
            }
        }
        /// <summary>
        /// Closes every open desktop alert whose key contains "[LineRemark]" and leaves any other
        /// alerts of DesktopAlert_header open.
        /// </summary>
        private void RemoveLineRemarkPopup()
        {
            int nextBoxHeight = 0;
            if (DesktopAlert_header.HasOpenWindows)
            {
                foreach (UltraDesktopAlertWindowInfo a in DesktopAlert_header.OpenWindows)
                {
                    if (a.Key.Contains("[LineRemark]"))
                    {
                        a.Close();
                    }
                    nextBoxHeight += a.Bounds.Size.Height;
                }
            }
        }

        /// <summary>
        /// Picks a first visible row about half a screen above the given row. For example, a
        /// 400-pixel data area with 20-pixel rows fits 20 rows, so the method walks up to 10
        /// siblings back. Near the top, the walk stops at the first row while the counter keeps
        /// running.
        /// </summary>
        private void ScrollRowToMiddle(UltraGridRow row)
        { // denne metode flytter den markerede række til tættest på centrum af gridden.
            UltraGrid grid = row.Band.Layout.Grid as UltraGrid;

            UIElement element = grid.DisplayLayout.UIElement;

            // Returns without scrolling when the grid's UI elements do not exist yet, for example
            // before the grid has been drawn.
            if (element == null)
                return;

            UIElement gridElement = element.GetDescendant(typeof(RowColRegionIntersectionUIElement));

            if (gridElement == null)
                return;

            // Integer division, so a partly visible row is not counted.
            int numRowsToFit = gridElement.Rect.Height / row.Height;

            int numRowToMoveUp = numRowsToFit / 2;

            UltraGridRow topRow = row;

            int count = 0;

            while (count < numRowToMoveUp)
            {
                if (topRow.HasPrevSibling(false, true))
                    topRow = topRow.GetSibling(SiblingRow.Previous, false, true);

                count++;
            }

            // Setting the scroll region's first row scrolls the grid without changing the active
            // row.
            grid.ActiveRowScrollRegion.FirstRow = topRow;
        }

        /// <summary>
        /// Checks the column in _current_cell against the rules of the row's line type and stores
        /// the outcome in _cell_is_ok, which it also returns. It only runs when _current_cell is
        /// set, _line_list holds exactly one line and the grid has an active row. Otherwise it
        /// returns false. With _with_message false the checks run silently.
        /// </summary>
        private bool validate_cell_if_changed(bool _with_message)
        {
            _cell_is_ok = false;
            if (_current_cell != null && _line_list.Count == 1 && GridLines.ActiveRow != null)
            {
                short product_linetype_before = 0;
                // The stored line type is numeric and is cast to SalesLineTypes. The grid shows
                // the type as text, which is mapped back to the enum through its description.
                short.TryParse(Convert.ToString(_line_list[0].LinieType), out product_linetype_before);
                string product_linetype_now = Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Text);

                _FakturaLineTypes_before = (SalesLineTypes)product_linetype_before;
                if (!string.IsNullOrEmpty(product_linetype_now))
                {
                    _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<SalesLineTypes>(product_linetype_now);
                }

                // Column keys are compared in lower case. Columns without a case are always
                // accepted.
                switch (_current_cell.Column.Key.ToLower())
                {
                    case "varenr":
                        #region kolonne = VareNr

                        _cell_is_ok = true;
                        string prod_no = GridLines.ActiveRow.Cells["VareNr"].Text;
                        int import_linetype;
                        int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Value), out import_linetype);

                        // Keeps LinieType in step with the number. Clearing the number sets the
                        // type to 0, and typing a number on a type-0 line sets it to 1. The type
                        // is then read again so the checks below see the new value.
                        if (string.IsNullOrEmpty(prod_no) && import_linetype != 0)
                        {
                            GridLines.ActiveRow.Cells["LinieType"].Value = 0;
                        }
                        else if (!string.IsNullOrEmpty(prod_no) && import_linetype == 0)
                        {
                            GridLines.ActiveRow.Cells["LinieType"].Value = 1;
                        }

                        product_linetype_now = Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Text);
                        _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<SalesLineTypes>(product_linetype_now);
                        if (prod_no == "")
                        {
                            // An empty number is invalid on Vare and Finans lines and valid on
                            // Tekst lines. Any other line type keeps the true set above.
                            if (_FakturaLineTypes_now == SalesLineTypes.Vare || _FakturaLineTypes_now == SalesLineTypes.Finans)
                            {
                                if (_FakturaLineTypes_now == SalesLineTypes.Vare)
                                {
                                    if (_with_message)
                                    {
                                        LandaroMessageBox.Show(
                                            "Feltet skal udfyldes med et varenummer!",
                                            "Information",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                                    }
                                }
                                else if (_FakturaLineTypes_now == SalesLineTypes.Finans)
                                {
                                    if (_with_message)
                                    {
                                        LandaroMessageBox.Show(
                                            "Feltet skal udfyldes med et finans kontonummer!",
                                            "Information",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                                    }
                                }

                                _cell_is_ok = false;
                            }
                            else if (_FakturaLineTypes_now == SalesLineTypes.Tekst)
                            {
                                _cell_is_ok = true;
                            }
                            
                        }
                        else if (prod_no != "")
                        {
                            _cell_is_ok = true;
                            // The database lookup runs only when the number differs from the
                            // stored line's VareNr, so re-validating an unchanged line is accepted
                            // without a lookup.
                            if (prod_no != _line_list[0].VareNr)
                            {
                                if (_FakturaLineTypes_now == SalesLineTypes.Vare || _FakturaLineTypes_now == SalesLineTypes.Finans)
                                {
                                    using (db_conn conn = new db_conn(this.Name))
                                    {
                                        if (_FakturaLineTypes_now == SalesLineTypes.Vare)
                                        {
                                            // A match in the static product list is fetched by its
                                            // own VareNr with false as the second argument.
                                            // Otherwise the typed number is fetched with
                                            // _product_active_if_not_active.
                                            Landaro.Utilities.ProductEnities.product_static_list Prod = ProductTools.GetStaticProductByNo(prod_no, true, "(#FilesFromScannetImport01)");
                                            if (Prod != null)
                                            {
                                                _product = db_products_func.get_product_by_no(Prod.VareNr, false, conn.da, conn.cn);
                                            }
                                            else
                                            {
                                                _product = db_products_func.get_product_by_no(prod_no, _product_active_if_not_active, conn.da, conn.cn);
                                            }

                                            // An unknown product marks the cell invalid only when
                                            // messages are on. Answering Yes queues an F5 key
                                            // press to the focused control, while No just leaves
                                            // the cell invalid. With messages off, _cell_is_ok
                                            // stays true.
                                            if (_product.Rows.Count == 0 && _with_message == true)
                                            {
                                                if (LandaroMessageBox.Show(
                                                    "Vare " + prod_no + " findes ikke!" +
                                                    System.Environment.NewLine + "Vil du søge i produktkartotek?",
                                                    "Information",
                                                    MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Question) == DialogResult.Yes)
                                                {
                                                    _cell_is_ok = false;
                                                    SendKeys.Send("{F5}");
                                                }
                                                else
                                                {
                                                    _cell_is_ok = false;
                                                }
                                            }
                                        }
                                        else if (_FakturaLineTypes_now == SalesLineTypes.Finans)
                                        {
                                            // Unknown account numbers follow the same rule as
                                            // products: invalid only when messages are on, with
                                            // Yes queuing F5.
                                            _dt_account = GetFinansData(prod_no);

                                            if (_dt_account.Rows.Count == 0)
                                            {
                                                if (_with_message)
                                                {
                                                    if (LandaroMessageBox.Show(
                                                                "Kontonummer " + prod_no + " findes ikke!" +
                                                                System.Environment.NewLine + "Vil du søge i finanskartotek?",
                                                                "Information",
                                                                MessageBoxButtons.YesNo,
                                                                MessageBoxIcon.Question) == DialogResult.Yes)
                                                    {
                                                        _cell_is_ok = false;
                                                        SendKeys.Send("{F5}");
                                                    }
                                                    else
                                                    {
                                                        _cell_is_ok = false;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (_FakturaLineTypes_now == SalesLineTypes.Tekst)
                                {
                                    // Text lines may not carry a number, and this is refused
                                    // whether or not a message is shown.
                                    if (_with_message)
                                    {
                                        LandaroMessageBox.Show(
                                            "Nummer må ikke udfyldes på tekstlinjer!",
                                            "Information",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                                    }
                                    _cell_is_ok = false;
                                }
                            }
                        }
                        #endregion
                        break;
                    case "antal":
                        #region kolonne = Antal

                        // A blank entry, or one holding only commas and spaces, becomes 0, which
                        // the check below then rejects. Any nonzero amount, negative included, is
                        // accepted.
                        if (string.IsNullOrEmpty(_current_cell.Text.Replace(",", "").Trim()))
                        {
                            _current_cell.Value = 0;
                            _current_cell.Refresh();
                        }
                        _cell_is_ok = true;
                        decimal antal = new decimal(0.00);
                        decimal.TryParse(_current_cell.Value.ToString(), out antal);
                        if(antal == new decimal(0.00))
                        {
                            if (_with_message)
                            {
                                LandaroMessageBox.Show(
                                    "Antal skal være > 0.00 eller < 0.00!",
                                    "Information",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                            }

                            _cell_is_ok = false;
                        }
                        #endregion
                        break;
                    case "pris":
                        #region kolonne = Pris

                        // On Vare and Finans lines a blank price becomes 0 and any price of 0 or
                        // more is accepted. Text lines accept only exactly 0. Any other line type
                        // keeps the false set at the top of the method.
                        if (_FakturaLineTypes_now == SalesLineTypes.Vare || _FakturaLineTypes_now == SalesLineTypes.Finans)
                        {
                            if (string.IsNullOrEmpty(_current_cell.Text.Replace(",", "").Trim()))
                            {
                                _current_cell.Value = 0;
                            }
                            _current_cell.Refresh();
                            _cell_is_ok = true;
                            decimal pris = new decimal(0.00);
                            decimal.TryParse(_current_cell.Value.ToString(), out pris);
                            if (pris < new decimal(0.00))
                            {
                                if (_with_message)
                                {
                                    LandaroMessageBox.Show(
                                        "Pris skal være >= 0.00!",
                                        "Information",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                                }

                                _cell_is_ok = false;
                            }
                        }
                        else if (_FakturaLineTypes_now == SalesLineTypes.Tekst)
                        {
                            _cell_is_ok = true;
                            decimal pris = new decimal(0.00);
                            decimal.TryParse(_current_cell.Value.ToString(), out pris);
                            if (pris != new decimal(0.00))
                            {
                                if (_with_message)
                                {
                                    LandaroMessageBox.Show(
                                        "Pris skal være = 0.00!",
                                        "Information",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                                }

                                _cell_is_ok = false;
                            }
                        }
                        #endregion
                        break;
                    case "rabatpct":
                        #region kolonne = RabatPct

                        decimal rabat = new decimal(0.00);
                        // Text that does not parse counts as 0 and is accepted. The allowed range
                        // is -100 to 100 inclusive.
                        decimal.TryParse(_current_cell.Text, out rabat);
                        if (rabat > new decimal(100.00) || rabat < new decimal(-100.00))
                        {
                            _cell_is_ok = false;
                            if (_with_message)
                            {
                                LandaroMessageBox.Show(
                                    "Angivet rabat kan være mellem -100% og 100%",
                                    "Information",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                            }
                            // Out-of-range input is replaced by 101, which is still outside the
                            // range, so a later check of this cell fails again.
                            _current_cell.Value = 101;
                        }
                        else
                        {
                            _cell_is_ok = true;
                        }

                        #endregion
                        break;
                    case "leveringsdato":
                        #region kolonne = Leveringsdato

                        try
                        {
                            string current_date = GridLines.ActiveRow.Cells["LeveringsDato"].Text;
                            DateTime new_date;
                            // Fills unfilled mask parts with today's values before parsing again.
                            // For example, "05-__-____" first becomes "05-__-" plus the current
                            // year, then gets the current month in the middle. The parsed date is
                            // used only for validation and is not written back.
                            if (!DateTime.TryParse(current_date, out new_date))
                            {
                                current_date = current_date.Replace("-____", "-" + DateTime.Today.Year.ToString());
                                current_date = current_date.Replace("-__-", "-" + DateTime.Today.Month.ToString() + "-");
                                current_date = current_date.Replace("__-", DateTime.Today.Day.ToString() + "-");
                                DateTime.TryParse(current_date, out new_date);
                            }
                            // A date that still does not parse is marked invalid without a
                            // message. The message is shown only from the catch block.
                            if (DateTime.TryParse(current_date, out new_date))
                            {
                                _cell_is_ok = true;
                            }
                            else
                            {
                                _cell_is_ok = false;
                            }
                        }
                        catch
                        {
                            _cell_is_ok = false;
                            if (_with_message)
                            {
                                LandaroMessageBox.Show(
                                    "Dato er ikke lovlig!",
                                    "Information",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                            }
                        }

                        #endregion
                        break;
                    default:
                        _cell_is_ok = true;
                        break;
                }
            }
            return _cell_is_ok;
        }
        #endregion
    }
}
