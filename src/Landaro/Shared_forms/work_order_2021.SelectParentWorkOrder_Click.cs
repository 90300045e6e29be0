/*
 * Event handlers and layout routines for the work order form: they shape the columns of the
 * product lookup grid and two dropdown grids, run an F5 product search for the two surcharge
 * product boxes, edit surcharge texts through a long-text dialog, move a work order under another
 * work order or out of its parent, and open a CRM contact window. The hierarchy handlers read the
 * selected work order from the active row of grid_list. They load every OPGHVD_TMP header of the
 * company in GlobalVar.ActiveId into one list, change the tracked entities in that list through
 * BuildParentHierarchy, CalcChildrenLevels and SetChildrenLevels, save once and then call
 * ToolClick_refresh. Both F5 handlers share the _runWaitForm field, creating, closing and
 * disposing a wait window around reloading the product list before the search dialog opens. Which
 * price columns the product grid shows depends on three inventory_settings flags.
 */
using Landaro.Parameters;
using Landaro.Utilities;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ToolLib;
using Landaro.Utilities.EF;
using System.Linq;
using System.Data.Entity;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Landaro.Utilities.EDOC.Documents;
using System.Data.Entity.Infrastructure;
using Landaro.Utilities.EDOC;
using Z.EntityFramework.Plus;
using SplashScreen;
using Landaro.DAL;
using static Landaro.Functions.cash_seller_names_colors;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
        /// <summary>
        /// Lays out band 0 of the product grid in three passes: hide every column, then show and
        /// order a fixed list of columns through the running counter i, then add up to three price
        /// columns depending on settings.
        /// </summary>
        private void ProductsOnLines_InitializeLayout(Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand column = e.Layout.Bands[0];

            // i is the visible position counter; each column in the fixed list, shown or hidden,
            // takes the next slot, so VareNr gets 1, QuickNr 2, Navn 3, name_02 4 and so on up to
            // Inventory at 10.
            var i = 0;

            // Clearn row first; Hide all !!
            string[] exclude_fileds = { "Inventory", "StdKost", "StdKostDiscount", "StdSalg", "name_02", "Gruppe", "VareType", "LagerKode", "VareMrk" };
            // Every column starts hidden and left out of the column chooser; only keys listed in
            // exclude_fileds are then put back into the chooser, so despite the array name those
            // nine columns are the ones a user can pick to show again. The later price blocks set
            // the chooser flag of StdKost, StdKostDiscount and StdSalg once more.
            for (int z = 0; z <= column.Columns.Count - 1; z++)
            {
                column.Columns[z].Hidden = true;        // All columns hide...
                GridFilter.@default = column.Columns[z];
                column.Columns[z].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                // Any with Key.Equals is an exact, case-sensitive match of the column key against
                // each array entry.
                if(exclude_fileds.Any(column.Columns[z].Key.Equals))
                    column.Columns[z].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }

            // Show (enable ) and the preferd order...
            i++;
            // Each column in the fixed list gets Contains as its default filter operator and
            // left-aligned text.
            column.Columns["VareNr"].Header.Caption = "Vare Nr";
            column.Columns["VareNr"].Width = 150;
            column.Columns["VareNr"].Header.VisiblePosition = i;
            column.Columns["VareNr"].Hidden = false;
            column.Columns["VareNr"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            column.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            column.Columns["QuickNr"].Header.Caption = "Quick Nr.";
            column.Columns["QuickNr"].Width = 100;
            column.Columns["QuickNr"].Header.VisiblePosition = i;
            column.Columns["QuickNr"].Hidden = false;
            column.Columns["QuickNr"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            column.Columns["QuickNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            column.Columns["Navn"].Header.Caption = "Navn";
            column.Columns["Navn"].Width = 200;
            column.Columns["Navn"].Header.VisiblePosition = i;
            column.Columns["Navn"].Hidden = false;
            column.Columns["Navn"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            column.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            // name_02 stays hidden but still receives caption, width and visible position 4, so
            // when a user turns it on through the column chooser it appears between Navn and
            // VareMrk with its Danish caption.
            column.Columns["name_02"].Header.Caption = "Navn (sekundær)";
            column.Columns["name_02"].Width = 200;
            column.Columns["name_02"].Header.VisiblePosition = i;
            column.Columns["name_02"].Hidden = true;
            column.Columns["name_02"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            column.Columns["name_02"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            // VareMrk, Gruppe, VareType and LagerKode follow the same pattern as name_02: hidden
            // by default, placed at 5, 7, 8 and 9, and available in the chooser.
            column.Columns["VareMrk"].Header.Caption = "Varemærke";
            column.Columns["VareMrk"].Width = 100;
            column.Columns["VareMrk"].Header.VisiblePosition = i;
            column.Columns["VareMrk"].Hidden = true;
            column.Columns["VareMrk"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            column.Columns["VareMrk"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            column.Columns["Barcode"].Header.Caption = "EAN Nr.";
            column.Columns["Barcode"].Width = 100;
            column.Columns["Barcode"].Header.VisiblePosition = i;
            column.Columns["Barcode"].Hidden = false;
            column.Columns["Barcode"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            column.Columns["Barcode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            column.Columns["Gruppe"].Header.Caption = "Varegruppe";
            column.Columns["Gruppe"].Width = 75;
            column.Columns["Gruppe"].Header.VisiblePosition = i;
            column.Columns["Gruppe"].Hidden = true;
            column.Columns["Gruppe"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            column.Columns["Gruppe"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            column.Columns["VareType"].Header.Caption = "VareType";
            column.Columns["VareType"].Width = 100;
            column.Columns["VareType"].Header.VisiblePosition = i;
            column.Columns["VareType"].Hidden = true;
            column.Columns["VareType"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            column.Columns["VareType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            column.Columns["LagerKode"].Header.Caption = "Lagerkode";
            column.Columns["LagerKode"].Width = 100;
            column.Columns["LagerKode"].Header.VisiblePosition = i;
            column.Columns["LagerKode"].Hidden = true;
            column.Columns["LagerKode"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            column.Columns["LagerKode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            column.Columns["Inventory"].Header.Caption = "Beholdning";
            column.Columns["Inventory"].Width = 100;
            column.Columns["Inventory"].Header.VisiblePosition = i;
            column.Columns["Inventory"].Hidden = false;
            column.Columns["Inventory"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            // Inventory is formatted with GlobalVar.use_decimals_format and shown as formatted
            // text; unlike the price columns it stays left-aligned.
            column.Columns["Inventory"].Format = GlobalVar.use_decimals_format;
            column.Columns["Inventory"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            column.Columns["Inventory"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            // Each price column takes the next position only when its flag is on, so shown price
            // columns have no gaps: with cost price off and list and sales price on, Listepris
            // gets 11 and Salgspris 12. When a flag is off the column is hidden and removed from
            // the chooser again, overriding the earlier pass that had put it back in.
            if (inventory_settings.show_product_cost_price_on_F5)
            {
                ++i;
                column.Columns["StdKost"].Header.Caption = "Kostpris";
                column.Columns["StdKost"].Width = 100;
                column.Columns["StdKost"].Header.VisiblePosition = i;
                column.Columns["StdKost"].Hidden = false;
                column.Columns["StdKost"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                column.Columns["StdKost"].Format = GlobalVar.use_decimals_format;
                column.Columns["StdKost"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                column.Columns["StdKost"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                column.Columns["StdKost"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }
            else
            {
                column.Columns["StdKost"].Hidden = true;
                column.Columns["StdKost"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            }
            if (inventory_settings.show_product_list_price_on_F5)
            {
                ++i;
                column.Columns["StdKostDiscount"].Header.Caption = "Listepris";
                column.Columns["StdKostDiscount"].Width = 100;
                column.Columns["StdKostDiscount"].Header.VisiblePosition = i;
                column.Columns["StdKostDiscount"].Hidden = false;
                column.Columns["StdKostDiscount"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                column.Columns["StdKostDiscount"].Format = GlobalVar.use_decimals_format;
                column.Columns["StdKostDiscount"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                column.Columns["StdKostDiscount"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                column.Columns["StdKostDiscount"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }
            else
            {
                column.Columns["StdKostDiscount"].Hidden = true;
                column.Columns["StdKostDiscount"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            }

            if (inventory_settings.show_product_sales_price_on_F5)
            {
                ++i;
                column.Columns["StdSalg"].Header.Caption = "Salgspris";
                column.Columns["StdSalg"].Width = 100;
                column.Columns["StdSalg"].Header.VisiblePosition = i;
                column.Columns["StdSalg"].Hidden = false;
                column.Columns["StdSalg"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                column.Columns["StdSalg"].Format = GlobalVar.use_decimals_format;
                column.Columns["StdSalg"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                column.Columns["StdSalg"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                column.Columns["StdSalg"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }
            else
            {
                column.Columns["StdSalg"].Hidden = true;
                column.Columns["StdSalg"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            }

            // Row-level selection: one row at a time, and a click on any cell selects the whole
            // row.
            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.UseFixedHeaders = false;
            // sel_displaylayout is called with the grid CbProductsOnLines and two string keys; row
            // filtering is switched off after it, so that setting is the last one this method
            // leaves on the layout.
            Functions.ultragrid.sel_displaylayout(CbProductsOnLines, "gridValgFrom", "search_form_products");
            e.Layout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
        }

        /// <summary>
        /// Toggles manual line editing off or on as a set: when checked, the context menu item
        /// change_value_on_field and its separator are hidden and the UpdateLines explorer group is
        /// disabled; unchecking restores all three.
        /// </summary>
        private void CbxUseCalcLineProfit_CheckedChanged(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup edgroup_upd_lines = (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup)local_menu.Groups["UpdateLines"];

            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem edgroup02 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem("upd_line_prices");

            if (CbxUseCalcLineProfit.Checked == true)
            {
                context_menu_lines.Items["change_value_on_field"].Visible = false;
                context_menu_lines.Items["Separator2"].Visible = false;

                edgroup_upd_lines.Enabled = false;
            }
            else
            {
                context_menu_lines.Items["change_value_on_field"].Visible = true;
                context_menu_lines.Items["Separator2"].Visible = true;

                edgroup_upd_lines.Enabled = true;
            }

        }

        /// <summary>
        /// F5 in the product surcharge box opens a product search, but only while the box has focus
        /// and is editable; other keys are ignored here.
        /// </summary>
        private void TbxProductSurchargeProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                string selvareNr = "";

                if (TbxProductSurchargeProduct.Focused == true
                    && TbxProductSurchargeProduct.ReadOnly == false)
                {

                    // The wait window is created fresh on each F5 and stored in the shared
                    // _runWaitForm field; it is closed and disposed before the search dialog
                    // opens.
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100); //title
                    _runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);

                    // The product list is reloaded with true inside a db_conn scope, which is
                    // disposed as soon as that call returns.
                    using (new db_conn())
                        ProductTools.GetStaticProductsList(true);

                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    DialogResult DGresult = DialogResult.None;
                    // search_of_products starts from the current box text and reports the dialog
                    // outcome through DGresult; the form's Name is passed along.
                    string s = Functions.F5_search.search_of_products(TbxProductSurchargeProduct.Text, ref DGresult, Name);

                    // Only OK changes the box. An OK with an empty result writes the empty
                    // selvareNr and clears the box; any other result leaves the text as typed.
                    if (DGresult == DialogResult.OK)
                    {
                        if (s != "")
                            selvareNr = s;

                        TbxProductSurchargeProduct.Text = selvareNr;
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as the product surcharge handler, for the service surcharge box: F5 while
        /// focused and editable reloads the product list behind a wait window, then runs the
        /// product search and, on OK, replaces the box text with the chosen product number or with
        /// empty text.
        /// </summary>
        private void TbxServiceSurchargeProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                string selvareNr = "";

                if (TbxServiceSurchargeProduct.Focused == true
                    && TbxServiceSurchargeProduct.ReadOnly == false)
                {

                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100); //title
                    _runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);

                    using (new db_conn())
                        ProductTools.GetStaticProductsList(true);

                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();


                    DialogResult DGresult = DialogResult.None;
                    string s = Functions.F5_search.search_of_products(TbxServiceSurchargeProduct.Text, ref DGresult, Name);

                    if (DGresult == DialogResult.OK)
                    {
                        if (s != "")
                            selvareNr = s;

                        TbxServiceSurchargeProduct.Text = selvareNr;
                    }
                }
            }
        }
        /// <summary>
        /// The dialog is seeded with the current surcharge text and its return value replaces the
        /// whole text.
        /// </summary>
        private void BtnProductSurchargeText_Click(object sender, EventArgs e)
        {
            TbxProductSurchargeText.Text = Functions.global.longtext_dialog_popup(TbxProductSurchargeText.Text);
            TbxProductSurchargeText.Refresh();

            TbxProductSurchargeText.Focus(); // pga. cursor positionen skal være rigtig !!!
            TbxProductSurchargeText.Select(0, 0);  // stil til cursor start primo.
        }
        /// <summary>
        /// Same as the product surcharge text button, for the service surcharge text.
        /// </summary>
        private void BtnServiceSurchargeText_Click(object sender, EventArgs e)
        {
            TbxServiceSurchargeText.Text = Functions.global.longtext_dialog_popup(TbxServiceSurchargeText.Text);
            TbxServiceSurchargeText.Refresh();
            TbxServiceSurchargeText.Focus(); // pga. cursor positionen skal være rigtig !!!
            TbxServiceSurchargeText.Select(0, 0);  // stil til cursor start primo.
        }

        /// <summary>
        /// Moves the work order in the active row of grid_list under another work order picked in
        /// SelectWorkOrder, then rebuilds the hierarchy data of the moved order and of both the old
        /// and the new ancestor chain. Cell texts that fail to parse leave AnnexNo, WoId and
        /// child_levels at 0.
        /// </summary>
        private void SelectParentWorkOrder_Click(object sender, EventArgs e)
        {
            int WoId;
            string CustomerNo = grid_list.ActiveRow.Cells["FakKundeNr"].Text;
            int.TryParse(Convert.ToString(grid_list.ActiveRow.Cells["BilagsNr"].Text), out int AnnexNo);
            int.TryParse(Convert.ToString(grid_list.ActiveRow.Cells["id"].Text), out WoId);
            string wo_hier = grid_list.ActiveRow.Cells["ParentHierarchy"].Text;
            int.TryParse(Convert.ToString(grid_list.ActiveRow.Cells["ChildrenLevelCount"].Text), out int child_levels);
            // The picker receives the customer, the current annex number, MaxSubLevels and the
            // current count of sub-levels below this order.
            SelectWorkOrder fm = new SelectWorkOrder();
            // This form goes to the back while the modal picker is up and is brought forward again
            // after the picker closes, whichever way it was closed.
            SendToBack();
            fm.BringToFront();
            fm.CustomerNo = CustomerNo;
            fm.AnnexNo = AnnexNo;
            fm.MaxSubLevels = MaxSubLevels;
            fm.ChildrenLevelCount = child_levels;
            var dr = fm.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // Nothing is changed when the picker returns OK without an active row.
                if (fm.grid_list.ActiveRow != null)
                {
                    using (var landaroEntities = new RaldaNiasEntities(EF_Tools.ChangeConnStr("RaldaNiasEntities")))
                    {
                        try
                        {
                            // All headers of the active company are loaded into one list so the
                            // hierarchy helpers can walk parents and children in memory; the
                            // entities in the list are tracked by landaroEntities, so any change
                            // made to them here or in the helpers is written by the single
                            // SaveChanges below.
                            var OPGHVD = landaroEntities.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                            // The header is looked up by Id in that list; if it is not found
                            // nothing is written and the grid is not refreshed.
                            OPGHVD_TMP WorkOrderHeader = OPGHVD.Where(w => w.Company == GlobalVar.ActiveId && w.Id == WoId).FirstOrDefault();
                            if (WorkOrderHeader != null)
                            {
                                // The old hierarchy string is kept before ParentHierarchy is
                                // overwritten, because the chain the order leaves also has to be
                                // recalculated.
                                string old_wo_hier = WorkOrderHeader.ParentHierarchy;
                                // The parent's id and annex number come from the picker row's
                                // Value, while the moved order's own values came from the Text of
                                // grid_list cells; a parse failure gives 0.
                                int.TryParse(Convert.ToString(fm.grid_list.ActiveRow.Cells["id"].Value), out int ParentWoId);
                                int.TryParse(Convert.ToString(fm.grid_list.ActiveRow.Cells["BilagsNr"].Value), out int ParentAnnexNo);
                                WorkOrderHeader.ParentId = ParentWoId;
                                WorkOrderHeader.ParentNo = ParentAnnexNo;
                                // The new hierarchy string is derived from the parent's annex
                                // number, not its id.
                                string parent_wo_hier = BuildParentHierarchy(ParentAnnexNo, OPGHVD);
                                WorkOrderHeader.ParentHierarchy = parent_wo_hier;
                                // The moved order's own sub-level count is recalculated from its
                                // id over the same list.
                                int SubLevelCount = CalcChildrenLevels(WoId, OPGHVD);
                                WorkOrderHeader.ChildrenLevelCount = SubLevelCount;
                                // The old chain is updated first, then the new one; both calls get
                                // the same list, in which ParentId, ParentNo, ParentHierarchy and
                                // ChildrenLevelCount of the moved order already hold their new
                                // values.
                                SetChildrenLevels(old_wo_hier, OPGHVD);
                                SetChildrenLevels(parent_wo_hier, OPGHVD);
                                var changedEntries = landaroEntities.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged).ToList();
                                // One SaveChanges writes every modified header together, and the
                                // grid is then reloaded through ToolClick_refresh.
                                landaroEntities.SaveChanges();
                                ToolClick_refresh();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception from loading, the helpers or saving is only shown as
                            // its message; the context is then disposed with any unsaved changes,
                            // so nothing changed before SaveChanges reaches the database.
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
                // The picker is disposed on both branches because a form shown with ShowDialog is
                // not disposed when it closes.
                fm.Dispose();
            }
            else
            {
                fm.Dispose();
            }
            BringToFront();
        }

        /// <summary>
        /// Detaches the work order in the active row from its parent, making it a top-level order:
        /// ParentId and ParentNo become 0 and ParentHierarchy becomes empty. Only the old ancestor
        /// chain is recalculated, since there is no new parent; loading, saving, refreshing and
        /// error handling match SelectParentWorkOrder_Click, but no picker is shown.
        /// </summary>
        private void ChangeToParentWorkOrder_Click(object sender, EventArgs e)
        {
            int WoId;
            string CustomerNo = grid_list.ActiveRow.Cells["FakKundeNr"].Text;
            int.TryParse(Convert.ToString(grid_list.ActiveRow.Cells["BilagsNr"].Text), out int AnnexNo);
            int.TryParse(Convert.ToString(grid_list.ActiveRow.Cells["id"].Text), out WoId);
            using (var landaroEntities = new RaldaNiasEntities(EF_Tools.ChangeConnStr("RaldaNiasEntities")))
            {
                try
                {
                    var OPGHVD = landaroEntities.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                    OPGHVD_TMP WorkOrderHeader = OPGHVD.Where(w => w.Company == GlobalVar.ActiveId && w.Id == WoId).FirstOrDefault();
                    if (WorkOrderHeader != null)
                    {
                        // The old hierarchy string must be read before it is cleared, since
                        // SetChildrenLevels needs it to find the chain the order leaves.
                        string old_wo_hier = WorkOrderHeader.ParentHierarchy;
                        WorkOrderHeader.ParentId = 0;
                        WorkOrderHeader.ParentNo = 0;
                        WorkOrderHeader.ParentHierarchy = "";
                        int SubLevelCount = CalcChildrenLevels(WoId, OPGHVD);
                        WorkOrderHeader.ChildrenLevelCount = SubLevelCount;
                        SetChildrenLevels(old_wo_hier, OPGHVD);
                        var changedEntries = landaroEntities.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged).ToList();
                        landaroEntities.SaveChanges();
                        ToolClick_refresh();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// The price code dropdown shows only PrisKode at position 1 and Beskrivelse at position 2;
        /// every other column of its band stays hidden. Row selectors and formatted-text cells are
        /// set on cbPrisKode's own DisplayLayout, single row selection on the layout passed in e.
        /// </summary>
        private void cbPrisKode_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            var i = 0;

            this.cbPrisKode.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cbPrisKode.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.cbPrisKode.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            Infragistics.Win.UltraWinGrid.UltraGridBand column = e.Layout.Bands[0];

            // Clearn row first; Hide all !!

            for (int z = 0; z <= column.Columns.Count - 1; z++)
            {
                column.Columns[z].Hidden = true;        // All columns hide...
            }

            i++;
            column.Columns["PrisKode"].Header.Caption = "Priskode";
            column.Columns["PrisKode"].Width = 100;
            column.Columns["PrisKode"].Header.VisiblePosition = i;
            column.Columns["PrisKode"].Hidden = false;
            column.Columns["PrisKode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            column.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
            column.Columns["Beskrivelse"].Width = 200;
            column.Columns["Beskrivelse"].Header.VisiblePosition = i;
            column.Columns["Beskrivelse"].Hidden = false;
            column.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

        }

        /// <summary>
        /// Same layout as the price code dropdown, for the payment dropdown: Nr at position 1 and
        /// Tekst, captioned Beskrivelse, at position 2.
        /// </summary>
        private void cbBetaling_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            var i = 0;

            this.cbBetaling.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cbBetaling.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.cbBetaling.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            Infragistics.Win.UltraWinGrid.UltraGridBand column = e.Layout.Bands[0];

            // Clearn row first; Hide all !!

            for (int z = 0; z <= column.Columns.Count - 1; z++)
            {
                column.Columns[z].Hidden = true;        // All columns hide...
            }

            i++;
            column.Columns["Nr"].Header.Caption = "Nr.";
            column.Columns["Nr"].Width = 50;
            column.Columns["Nr"].Header.VisiblePosition = i;
            column.Columns["Nr"].Hidden = false;
            column.Columns["Nr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            column.Columns["Tekst"].Header.Caption = "Beskrivelse";
            column.Columns["Tekst"].Width = 200;
            column.Columns["Tekst"].Header.VisiblePosition = i;
            column.Columns["Tekst"].Hidden = false;
            column.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }


        #region CRM_contact
        /// <summary>
        /// Opens the CRM contacts window for the invoice customer of the current work order header
        /// as a non-modal MDI child of GlobalVar.MainForm, placed at the top-left corner.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            CRMContactsMini cRMContacts = new CRMContactsMini();
            cRMContacts.Text = "CRM - Kontakter";
            cRMContacts.AccountNo = CurrentWo_TmpHeader.FakKundeNr;
            cRMContacts.MdiParent = GlobalVar.MainForm;
            cRMContacts.StartPosition = FormStartPosition.Manual;
            cRMContacts.Top = 0;
            cRMContacts.Left = 0;
            cRMContacts.Show();
        }
        #endregion
    }

}
