/*
 * Routes the customer card's toolbar keys and side-menu items to their handlers. It also wires the
 * invoice, service and work-order grids to stored layouts, column choosers and forms opened on
 * double-click. Add, edit, save and delete each accept an English and a Danish key that lead to
 * the same method. Adding a customer depends on a fixed order: the blank row is added and
 * activated before edit mode starts. Each layout handler stores the grid's layout in a field, and
 * the matching column-chooser handler later passes that field back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Functions;
using Landaro.Utilities;

namespace Landaro.Shared_forms.Customer
{
    public partial class Debitorkartotek : Form
    {
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Keys not listed here fall through with no action. Cancel, the local menu and the
            // remaining keys have only one spelling each.
            switch (e.Tool.Key)
            {
                case "add": case "Opret": Add_debitor(); break;
                case "edit": case "Ret": ToolClick_edit(); break;
                case "save": case "Gem": ToolClick_save(); break;
                case "delete": case "Slet": ToolClick_delete(); break;
                case "cancel": ToolClick_cancel(); break;
                case "localmenu": ToolClick_localmenu(); break;
                case "transakt": ToolClick_transakt(); break;
                case "udligninger": ToolClick_udligninger(); break;
                case "documents": ToolClick_documents(); break;
                case "booked": ToolClick_booked(); break;
                case "search": ToolClick_search(); break;
                case "refresh": ToolClick_refresh(); break;
                case "period": ToolClick_Periode(); break;
                case "records_documents": ToolClick_records_documents(); break;
                case "exitform": Close(); break;
            }
        }

        // A new customer starts as a blank row of the list, activated so that the customer table is loaded (empty), in
        // edit mode with the customer number open for typing; then the customer row itself is added.
        private void Add_debitor()
        {
            DataRow dr = _ds_debitor_list.Tables["Debitor"].NewRow();
            ToolLib.DbFunctionsAll.InitRecord(_ds_debitor_list.Tables["Debitor"], dr);
            _ds_debitor_list.Tables["Debitor"].Rows.Add(dr);
            gridDebitor.Rows[gridDebitor.Rows.Count - 1].Activate();
            ToolClick_edit();
            // This runs after ToolClick_edit, so the customer number field ends up writable
            // whatever read-only state edit mode has set.
            eDebitorNr.ReadOnly = false;
            ToolClick_add("");
        }

        private void ultraExplorerBarLeft_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            switch (e.Item.Key)
            {
                case "Kontoudtog": buPrintKontoudtog_Click(sender, e); break;
                case "Adresses": BtnAddresses_Click(sender, e); break;
            }
        }

        private void ultraExplorerBarLeft_Leave(object sender, EventArgs e)
        {
            // Leaving the explorer bar collapses the local menu splitter, which hides the menu
            // again.
            Local_menu_splitter.Collapsed = true;
        }

        private void grid_invoice_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The layout is read into df_grid_display_invoice before sel_displaylayout is called.
            // The column-chooser handler below receives that stored value.
            df_grid_display_invoice = ultragrid.get_displaylayout(grid_invoice);
            ultragrid.sel_displaylayout(grid_invoice, this.Name);
        }

        private void grid_invoice_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            int _orderNo = 0;
            // If BilagsNr does not parse as an integer, _orderNo stays 0. For example, a text of
            // "A12" opens the invoice form with order number 0.
            Int32.TryParse(e.Row.Cells["BilagsNr"].Value.ToString(), out _orderNo);
            Shared_forms.SalesOrder _thename = new Shared_forms.SalesOrder("Faktura", e.Row.Cells["FakKundeNr"].Value.ToString(), -1)
            {
                FormSalesOrderNo = _orderNo,
                Text = "Faktura (Salg) [" + e.Row.Cells["FakKundeNr"].Value + "] " + e.Row.Cells["FakKundeNavn"].Value,
                MdiParent = this.MdiParent,
                StartPosition = FormStartPosition.CenterScreen,
                Top = 0,
                Left = 0,
            };
            // The invoice opens modeless as a child of this form's MDI parent, so the customer
            // card stays usable while it is open.
            _thename.Show();
        }

        private void grid_invoice_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_invoice, grid_invoice, this.Name, e, df_grid_display_invoice);
        }

        private void grid_service_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // The stored Interval number is parsed, cast to Interval_simple, and its description
            // is written to MaanedStr. An enum cast does not check range, so a number with no
            // matching member still gets cast.
            e.Row.Cells["MaanedStr"].Value = SystemEnums.GetDescription((Interval_simple)int.Parse(e.Row.Cells["Interval"].Value.ToString()));
        }

        private void grid_service_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_service, grid_service, this.Name, e, df_grid_display_service);
        }

        private void grid_workorders_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The work-order grid uses the same pattern as the invoice grid. The field filled here
            // is the one grid_workorders_BeforeColumnChooserDisplayed passes on.
            df_grid_display_workorder = ultragrid.get_displaylayout(grid_workorders);
            ultragrid.sel_displaylayout(grid_workorders, this.Name);
        }

        private void grid_workorders_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_workorder, grid_workorders, this.Name, e, df_grid_display_workorder);
        }

        private void grid_service_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Opens the service card of the selected customer, as the local menu's service item does.
            if (gridDebitor.ActiveRow != null && gridDebitor.Selected.Rows.Count == 1)
            {
                // The card opens for the customer in the top grid, not for the clicked service
                // row. Nothing opens unless exactly one customer is selected.
                string debtor_no = gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString();
                LandaroServiceKartotek frm = new LandaroServiceKartotek(debtor_no);
                frm.Text = "Service kartotek [" + debtor_no + "] " + gridDebitor.ActiveRow.Cells["Navn"].Value;
                frm.StartPosition = FormStartPosition.CenterScreen;
                // The service card is modal, and it is disposed as soon as it closes.
                frm.ShowDialog();
                frm.Dispose();
            }
        }

        private void grid_workorders_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Opens the clicked work order for the selected customer.
            if (gridDebitor.ActiveRow != null)
            {
                string debtor_no = gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString();
                // The work order number comes from the clicked row's BilagsNr, and the customer
                // comes from gridDebitor's active row. Convert.ToString gives an empty string for
                // a null cell.
                Work_order_2021 f = new Work_order_2021(Convert.ToString(e.Row.Cells["BilagsNr"].Value), debtor_no, true)
                {
                    Text = "Arbejdsordre (" + debtor_no + ") " + gridDebitor.ActiveRow.Cells["Navn"].Value,
                    MdiParent = this.MdiParent,
                    StartPosition = FormStartPosition.CenterScreen,
                    Top = 0,
                    Left = 0,
                };
                f.Show();
            }
        }
    }
}
