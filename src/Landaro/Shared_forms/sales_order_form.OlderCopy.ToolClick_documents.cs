/*
 * Runs the sales order form's toolbar actions and the helpers they use. Most actions first call
 * RemoveTmpLine(true). They then open a dialog for the order selected in GridOrders, or save the
 * order header and print it, change its status, or both. The status actions open one db_conn and
 * use it for the save and for the status change, and the using statement disposes it when the
 * method ends. The other helpers stamp inventory transactions with a line status, lay out two
 * dropdown combos, and find and reselect a searched order or order line in the grids.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using ToolLib;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.UctlGlobal;
using Landaro.Utilities.EF;
using static Landaro.Utilities.Enities.sales_line_class;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.SalesOrderEnities;
using InventFunc = Landaro.Functions.InventoryFunctions;
using Landaro.Functions;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : Form
    {
        #region manu Click and change tab events
        #region Other Management


        // Method to handle the click action for documents
        private void ToolClick_documents()
        {
            // RemoveTmpLine runs before the license and selection checks, so it happens even when
            // the documents dialog never opens.
            RemoveTmpLine(true);
            // Check if the system has the necessary license for documents
            if (LicenseUtils.Documents)
            {
                // Check if the grid has an active (selected) row
                if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index >= 0)
                {
                    // Initialize and configure the DocumentsPopup form
                    DocumentsPopup Docs = new(DocumentFromModule.Sales, DocumentFromSubModule.SalesOrder, GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString(), GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString());

                    // Set the label to show the document source information
                    Docs.lNavnDocumentFrom.Text = "Dokumenter: Ordre nr. " + GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString() + "  - Debitor: (" + GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString() + ") " + GridOrders.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                    // These settings are applied before ShowDialog so the popup has them when it
                    // loads: a single document is not opened automatically, and the user may
                    // delete documents.
                    Docs.AutoOpenSingleDoc = false;
                    Docs.AllowDelete = true;
                    Docs.DocFolderPath = "";
                    Docs.Prefix = "";
                    // Show the document pop-up as a dialog
                    Docs.ShowDialog();
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here. CheckContainDocument then refreshes the document indicator,
                    // because the user may have added or deleted documents in the popup.
                    Docs.Dispose();

                    // Check if the active document contains documents and update the display accordingly
                    CheckContainDocument();

                }
                else
                {
                    // Notify the user if no order is selected
                    LandaroMessageBox.Show("Ordre ikke valgt!!", "Vælg en ordre, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Ends the method after the message, so CheckContainDocument only runs once a
                    // dialog has actually been shown.
                    return;

                }

            }
            else
            {
                // Notify the user about the license restriction
                LandaroMessageBox.Show("LANDARO Licens tjek!\nLicens til dokumenter kræves til dette menupunkt!\n\nKontakt din LANDARO forhandler for yderligere information", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        // Method to handle the click action for printing order pickup lists
        private void ToolClick_orderpickinglist()
        {
            // Clears the temporary line before saving so it is not written with the header.
            RemoveTmpLine(true); // Remove temporary line
            // The header is saved before printing so the picking list is built from the current
            // edits and not from the last stored state.
            DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true); // Save changes to database
            // Prints from the data that was just saved.
            print_order_pluk_list(); // Call method to print order pickup list
        }


        // Method to handle the click action for creating pickup lists
        private void ToolClick_pick_list()
        {
            return;
        }

        // Method to handle the click action for showing the order history flow
        private void ToolClick_historyflow()
        {
            // The history dialog is keyed on the order's "id" cell rather than BilagsNr, while the
            // label below still shows BilagsNr to the user.
            RemoveTmpLine(true);
            // Check if the system has the necessary license for the sales order module
            if (LicenseUtils.SalesOrderflow)
            {
                // Check if the grid has an active (selected) row
                if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index >= 0)
                {
                    // Initialize and configure the DocumentsHistory form
                    DocumentsHistory History = new(DocumentFromModule.Sales, DocumentFromSubModule.SalesOrder, GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString(), GridOrders.ActiveRow.Cells["id"].Value.ToString(), true);

                    // Set the label to show the document source information
                    History.lNavnDocumentFrom.Text = "Dokumenter: Ordre nr. " + GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString() + "  - Debitor: (" + GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString() + ") " + GridOrders.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                    // Show the history as a dialog
                    History.ShowDialog();
                    // Disposed by hand, since a form closed after ShowDialog is not disposed
                    // automatically.
                    History.Dispose();
                }
                else
                {
                    // Notify the user if no order is selected
                    LandaroMessageBox.Show("Ordre ikke valgt!!", "Vælg en ordre, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // Notify the user about the license restriction
                LandaroMessageBox.Show("LANDARO Licens tjek!\nLicens til Salgsordre modul kræves til dette menupunkt!\n\nKontakt din LANDARO forhandler for yderligere information", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        // Method to handle the click action for showing posters
        private void ToolClick_showposter()
        {
            // Check if the active row in the grid is not null
            if (GridOrders.ActiveRow != null)
            {
                // Runs only when a row is active; with no active row the method does nothing at
                // all, not even the temporary-line cleanup.
                RemoveTmpLine(true); // Remove temporary line
                                     // Check if the value in the "FakKundeNr" cell of the active row is not empty
                if (GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString() != "")
                {
                    // Create a new form for displaying the poster
                    Form frm = new ShowPosterFormKladde(GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "Debitor")
                    {
                        // Set the text of the form
                        Text = "Debitor poster tilhørende konto " + GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString()
                    };
                    // Show the form as a dialog box
                    frm.ShowDialog();
                    // An empty FakKundeNr skips the dialog silently, with no message to the user.
                    frm.Dispose();
                }
            }
        }

        // Method to handle the click action for offers
        private void ToolClick_Offer()
        {
            // Create a new database connection object
            using db_conn bs = new(Name);
            // The save, the print and the status change all happen inside the using block. The
            // connection bs is shared by the save and the status change and is disposed when the
            // method returns.
            RemoveTmpLine(true); // Remove temporary line
            // The _WOC save variant takes the open connection bs.cn and uses "Id" as the key
            // column, so the header is written on the same connection that ChangeOrderStatusOffer
            // uses next.
            DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id", bs.cn); // Save changes to database
            // Printing comes after the save and before the status change, so the document shows
            // the saved data with the status it had before this action.
            PrintOrderStatusOffer(); // Print offer
            // The status change gets the same connection object, not a new one.
            ChangeOrderStatusOffer(bs); // Change order status to offer
            
        }

        // Method to handle the click action for orders
        private void ToolClick_Order()
        {
            // Create a new database connection object
            using db_conn bs = new(Name);
            // Same sequence as the offer action: remove the temporary line, save on the shared
            // connection, print, then change the status.
            RemoveTmpLine(true); // Remove temporary line
            // The header is saved through bs.cn so the status change below sees the stored row.
            DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id", bs.cn); // Save changes to database
            PrintOrderStatusOrder(); // Print order
            // The status is changed only after printing.
            ChangeOrderStatusOrder(bs); // Change order status to order
            
        }

        // Method to handle the click action for delivery notes
        private void ToolClick_DeliveryNote()
        {
            // Create a new database connection object
            using db_conn bs = new(Name);
            // Follows the same save, print, then change-status order as the offer and order
            // actions.
            RemoveTmpLine(true); // Remove temporary line
            DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id", bs.cn); // Save changes to database
            // The delivery note is printed from the header that was just saved.
            PrintOrderStatusDeleveryNote(); // Print delivery note
            ChangeOrderStatusDeleveryNote(bs); // Change order status to delivery note
        }

        // Method to handle the click action for invoices
        private void ToolClick_Invoice()
        {
            // Create a new database connection object
            using db_conn bs = new(Name);
            // Unlike the other status actions, the invoice action has no print step here; it only
            // saves and changes the status.
            RemoveTmpLine(true); // Remove temporary line
            DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id", bs.cn); // Save changes to database
            // Uses the same connection that saved the header.
            ChangeOrderStatusInvoice(bs); // Change order status to invoice

        }

        #endregion

        #region Method

        // Method to set the status of inventory lines
        private void SetInventoryLineStatus(Inven_trans_line_status LineStatus, sale_purch_line_action LineAction, int order_status, db_conn conn)
        {
            // With no line rows nothing is touched, neither inventory transactions nor lines.
            if (_ds_lines.Tables[_line_table_name].Rows.Count > 0)
            {
                // Reset for each row below, so a value from an earlier row never carries over.
                long Id = 0;
                string VareNr = "";
                // Visits every line row in order, and each row is written back individually with
                // its own row index.
                for (int i = 0; i <= _ds_lines.Tables[_line_table_name].Rows.Count - 1; i++)
                {
                    VareNr = _ds_lines.Tables[_line_table_name].Rows[i]["VareNr"].ToString();
                    // If BilagsNr cannot be parsed it becomes 0, so the posting text then reads
                    // "(B:0)".
                    int.TryParse(Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i]["BilagsNr"]), out int BilagsNr);
                    Id = 0;
                    // A missing or non-numeric identification_id leaves Id at 0, which skips the
                    // inventory update for that row.
                    long.TryParse(_ds_lines.Tables[_line_table_name].Rows[i]["identification_id"].ToString(), out Id);
                    // Only lines with a positive identification_id and a non-empty VareNr are
                    // linked to an inventory transaction.
                    if (Id > 0 && VareNr != "")
                    {
                        // The table is replaced below by a fresh query result for each line.
                        _dt_inven_transact.Clear();
                        _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, Id);
                        // Only an exact single match is updated. With zero or several transactions
                        // for the identification id, the inventory side is left unchanged, but the
                        // line is still marked below.
                        if (_dt_inven_transact.Rows.Count == 1)
                        {
                            // The posting text is the status enum's description plus the voucher
                            // number. For example, a description "Reserved" and BilagsNr 1042 give
                            // "Reserved (B:1042)".
                            var LineStatusString = SystemEnums.GetDescription(LineStatus);
                            _dt_inven_transact.Rows[0]["posting_text"] = LineStatusString + " (B:" + BilagsNr.ToString() + ")";
                            _dt_inven_transact.Rows[0]["line_status"] = (int)LineStatus;
                            // The transaction's own line_action is reset to 0, and the
                            // order_status argument is copied onto it.
                            _dt_inven_transact.Rows[0]["line_action"] = 0;
                            _dt_inven_transact.Rows[0]["order_status"] = order_status;
                            // Writes row 0 of the transaction table through the caller's open
                            // connection, keyed on "id".
                            DbFunctionsAll.DoUpdate_WOC(_dt_inven_transact, 0, 1, true, "id", conn.cn);
                            // Recomputes the stock summary for this one product from its
                            // transactions, so the totals reflect the new status straight away.
                            InventFunc.update_invensum_from_inven_transactions_one_product(VareNr, conn.da);
                        }
                    }
                    // Each line row is marked UpdatePerformedSQL, whether or not an inventory
                    // transaction was found for it.
                    _ds_lines.Tables[_line_table_name].Rows[i]["line_action"] = (int)sale_purch_line_action.UpdatePerformedSQL;
                    // Saves row i of the lines table with "id" as the key, on the same connection
                    // as the transaction update.
                    DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], i, 1, true, "id", conn.cn);
                }
            }
        }

        // Method to initialize the layout of the cbDim UltraCombo control
        private void cbDim_InitializeLayout(System.Object? sender, InitializeLayoutEventArgs e)
        {
            // Counter for the visible position of shown columns; only one column is shown, so it
            // ends at 1.
            int i = 0;
            cbDim.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbDim.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            var b = e.Layout.Bands[0];
            // Every column is first disabled, hidden and made unsortable, so only the columns
            // explicitly set up below appear in the dropdown.
            for (int k = 0; k < b.Columns.Count; k = k + 1)
            {
                b.Columns[k].CellActivation = Activation.Disabled;
                b.Columns[k].Hidden = true;
                GridFilter.@default = b.Columns[k];
                b.Columns[k].SortIndicator = SortIndicator.Disabled;
            }

            // Visible 
            i = i + 1;
            // "Value" is the only column made visible; with i equal to 1 it takes visible position
            // 1.
            b.Columns["Value"].Header.Caption = "Dim";
            b.Columns["Value"].Width = 150;
            b.Columns["Value"].Header.VisiblePosition = i;
            b.Columns["Value"].Hidden = false;
            b.Columns["Value"].CellAppearance.TextHAlign = HAlign.Left;
            // Null values are treated as empty strings, and NullText shows a single space, so null
            // rows look blank rather than showing a null marker.
            b.Columns["Value"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            b.Columns["Value"].NullText = " ";
            // The one visible column sorts ascending, while all the others had sorting disabled in
            // the loop.
            b.Columns["Value"].SortIndicator = SortIndicator.Ascending;

            // Single-row selection with row-select on click makes a click choose the whole row as
            // the dropdown value.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // Column headers are hidden because the dropdown shows only the one column.
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        // Method to initialize the layout of the cb_inven_locations UltraCombo control
        private void cb_inven_locations_InitializeLayout(System.Object? sender, InitializeLayoutEventArgs e)
        {
            // Same setup as cbDim, but for the location combo: everything is hidden, then one
            // column is shown.
            int i = 0;
            cb_inven_locations.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_inven_locations.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            var b = e.Layout.Bands[0];
            // Disables and hides every column so that only LocationName remains visible.
            for (int k = 0; k < b.Columns.Count; k = k + 1)
            {
                b.Columns[k].CellActivation = Activation.Disabled;
                b.Columns[k].Hidden = true;
                GridFilter.@default = b.Columns[k];
                b.Columns[k].SortIndicator = SortIndicator.Disabled;
            }

            // Visible 
            i = i + 1;
            // LocationName is the single visible column, at visible position 1.
            b.Columns["LocationName"].Header.Caption = "Lagersted";
            b.Columns["LocationName"].Width = 150;
            b.Columns["LocationName"].Header.VisiblePosition = i;
            b.Columns["LocationName"].Hidden = false;
            b.Columns["LocationName"].CellAppearance.TextHAlign = HAlign.Left;
            // Null location names show as a blank space.
            b.Columns["LocationName"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            b.Columns["LocationName"].NullText = " ";
            b.Columns["LocationName"].SortIndicator = SortIndicator.Ascending;

            // Clicking anywhere in a row selects that single row.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // Headers are hidden since there is only one visible column.
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        /// <summary>
        /// Method to search for an item in the order form
        /// </summary>
        private void SearchItem()
        {
            // The selected tab decides what is searched: 0 searches order headers, 1 searches the
            // current order's lines, and any other tab reloads through UdLaesBilag.
            int TabIndex = mcTabMain.SelectedTab.Index;
            // Search order (headers)
            if (mcTabMain.SelectedTab.Index == 0) // Order headers - grid all order
            {
                GridOrders.Focus();
                DialogResult dialogResutl = DialogResult.None;
                // SalesOrderList is converted to a DataTable named "FAKHVD_TMP" for the search
                // dialog. The dialog returns the chosen order's id as a string and sets
                // dialogResutl by reference.
                String search_select = F5_search.search_of_sales_order(ListConverter.ListConverter_ToDataTable(SalesOrderList, "FAKHVD_TMP"), "", ref dialogResutl);
                GridOrders.Focus();

                // A cancelled dialog or an empty selection leaves the grid selection unchanged.
                if (dialogResutl == DialogResult.OK && !string.IsNullOrEmpty(search_select))
                {
                    try
                    {
                        bool newMasterAdded = false;
                        int OldTabindex = mcTabMain.SelectedTab.Index;
                        // Stays -1 when no row was active, and is used later as the fallback
                        // position when the found row cannot be selected.
                        int OldVisibleIndex = -1;
                        if (GridOrders.ActiveRow != null)
                        {
                            int OldIndex = GridOrders.ActiveRow.Index;
                            OldVisibleIndex = GridOrders.ActiveRow.VisibleIndex;
                        }
                        if (OldTabindex != 0)
                        {
                            mcTabMain.SelectedTab = mcTabMain.Tabs[OldTabindex];
                            mcTabMain.ActiveTab = mcTabMain.Tabs[OldTabindex];
                        }
                        // And special for orders
                        var row = GridOrders.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select); // Is row visible
                        if (row != null)
                        { // Row visible - Select row
                            // A found row that passes the active filters is activated and selected
                            // directly.
                            if (!row.IsFilteredOut)
                            {
                                row.Activate();
                                GridOrders.ActiveRow.Selected = true;
                            }
                            else if (row.IsFilteredOut)
                            {
                                DialogResult iDialogResult = DialogResult.No;
                                if (newMasterAdded)
                                {
                                    if (GridOrders.Rows.VisibleRowCount > 0)
                                    {
                                        iDialogResult = LandaroMessageBox.Show("Købsordre [" + search_select + "] er oprettet, men vises ikke i liste\nVil du nulstille filter?", "Information!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                        if (iDialogResult == DialogResult.Yes)
                                        {
                                            row = GridOrders.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                            if (row != null)
                                            { // Row visible - Select row
                                                row.Activate();
                                                GridOrders.ActiveRow.Selected = true;
                                            }
                                            else if (GridOrders.Rows.Count > 0)
                                            {
                                                GridOrders.Rows[0].Activate();
                                                GridOrders.Rows[0].Selected = true;
                                            }
                                        }
                                    }
                                    newMasterAdded = false;
                                }
                                // When the found row is hidden by a filter, selection falls back
                                // to the row at the previous visible index, or to the last visible
                                // row if that lookup gives no row. For example, with
                                // OldVisibleIndex 7 and 5 visible rows, the row at visible index 4
                                // is chosen.
                                if (iDialogResult == DialogResult.No)
                                {
                                    if (GridOrders.Rows.VisibleRowCount > 0)
                                    {
                                        var rowAtVisbible = GridOrders.Rows.GetRowAtVisibleIndex(OldVisibleIndex);
                                        if (rowAtVisbible != null)
                                        { // Row visible - Select row
                                            rowAtVisbible.Activate();
                                            GridOrders.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            rowAtVisbible = GridOrders.Rows.GetRowAtVisibleIndex(GridOrders.Rows.VisibleRowCount - 1);
                                            if (rowAtVisbible != null)
                                            { // Row visible - Select row
                                                rowAtVisbible.Activate();
                                                GridOrders.ActiveRow.Selected = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        row = GridOrders.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                        if (row != null)
                                        { // Row visible - Select row
                                            row.Activate();
                                            GridOrders.ActiveRow.Selected = true;
                                        }
                                        else if (GridOrders.Rows.Count > 0)
                                        {
                                            GridOrders.Rows[0].Activate();
                                            GridOrders.Rows[0].Selected = true;
                                        }
                                    }
                                }
                            }
                            // Scrolls the newly active row into the middle of the grid so the user
                            // can see it.
                            ScrollRowToMiddle(GridOrders.ActiveRow);
                        }
                        else if (GridOrders.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
                        {
                            if (GridOrders.Rows.VisibleRowCount > 0)
                            {
                                var rowAtVisbible = GridOrders.Rows.GetRowAtVisibleIndex(OldVisibleIndex);
                                if (rowAtVisbible != null)
                                { // Row visible - Select row
                                    rowAtVisbible.Activate();
                                    GridOrders.ActiveRow.Selected = true;
                                }
                                else
                                {
                                    // VisibleRowCount - 1 is the last visible row. For example, 3
                                    // visible rows give visible index 2.
                                    rowAtVisbible = GridOrders.Rows.GetRowAtVisibleIndex(GridOrders.Rows.VisibleRowCount - 1);
                                    if (rowAtVisbible != null)
                                    { // Row visible - Select row
                                        rowAtVisbible.Activate();
                                        GridOrders.ActiveRow.Selected = true;
                                    }

                                }
                            }
                            else
                            {
                                row = GridOrders.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                if (row != null)
                                { // Row visible - Select row
                                    row.Activate();
                                    GridOrders.ActiveRow.Selected = true;
                                }
                                else if (GridOrders.Rows.Count > 0)
                                {
                                    GridOrders.Rows[0].Activate();
                                    GridOrders.Rows[0].Selected = true;
                                }
                            }
                        }
                        else
                        {
                            row = GridOrders.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                            if (row != null)
                            { // Row visible - Select row
                                row.Activate();
                                GridOrders.ActiveRow.Selected = true;
                            }
                            else if (GridOrders.Rows.Count > 0)
                            {
                                GridOrders.Rows[0].Activate();
                                GridOrders.Rows[0].Selected = true;
                            }
                        }

                    }
                    catch
                    {
                    }
                }
            }

            // Search lines
            else if (mcTabMain.SelectedTab.Index == 1) // Order lines - grid all orders lines
            {
                // Searching lines needs a loaded header, because the search is limited to that
                // header's lines.
                if (_head_list != null)
                {
                    GridLines.Focus();
                    DialogResult dialogResutl = DialogResult.None;
                    String search_select = "";
                    // The Entity Framework context stays open for the whole time the search dialog
                    // is shown.
                    using (LandaroSalesOrdersEntities conn = new(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                    {
                        // Uses the id of the first entry in _head_list as the header whose lines
                        // are searched.
                        int HeadId = _head_list.FirstOrDefault().id;
                        // Only lines of the active company (GlobalVar.ActiveId) that belong to
                        // this header are passed to the dialog.
                        search_select = F5_search.search_of_sales_order_lines(conn.FAKLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.FakHvd_id == HeadId).ToList(), "", ref dialogResutl);
                        GridLines.Focus();
                        if (dialogResutl == DialogResult.OK && !string.IsNullOrEmpty(search_select))
                        {
                            try
                            {
                                int OldTabindex = mcTabMain.SelectedTab.Index;
                                int OldVisibleIndex = -1;
                                if (GridLines.ActiveRow != null)
                                {
                                    int OldIndex = GridLines.ActiveRow.Index;
                                    OldVisibleIndex = GridLines.ActiveRow.VisibleIndex;
                                }
                                // Stays null if no data row matches, and then the selection is
                                // left unchanged.
                                UltraGridRow newrow = null;
                                if (GridLines.Rows != null)
                                {
                                    // Walks data rows only, stopping at the first one whose id
                                    // matches.
                                    foreach (UltraGridRow g in GridLines.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                                    {
                                        // A non-numeric or empty id parses to 0 and is skipped by
                                        // the RowId > 0 check.
                                        int.TryParse(Convert.ToString(g.Cells["id"].Value), out int RowId);
                                        if (RowId > 0 && RowId.ToString() == search_select)
                                        {
                                            newrow = g;
                                            break;
                                        }
                                    }
                                }
                                if (newrow != null)
                                {
                                    // The matching line is activated, selected and scrolled to the
                                    // middle so it is visible.
                                    newrow.Activate();
                                    GridLines.ActiveRow.Selected = true;
                                    ScrollRowToMiddle(GridLines.ActiveRow);
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                }
            }
            // Search invoice
            else 
            {
                // Any tab other than 0 or 1 switches the form back to the order-header tab before
                // reloading.
                mcTabMain.SelectedTab = mcTabMain.Tabs[0];
                mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                // The connection exists only for the UdLaesBilag call and is disposed right after
                // it.
                using (db_conn bs = new(Name))
                {
                    // Passes the connection's data adapter and the open connection to UdLaesBilag
                    // together with true.
                    UdLaesBilag(true, bs.da, bs.cn);
                }
            }
        }
        #endregion
        #endregion

    }
}
