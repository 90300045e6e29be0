/*
 * Event handlers for the work order form that shape two dropdown grids, add F5 product lookup and
 * long-text editing to the surcharge fields, switch line menu options with the profit checkbox,
 * and move a work order inside the parent/child hierarchy. Both layout handlers hide every column
 * first and then reveal and position only named ones, with colvis as a running position counter.
 * The two F5 handlers share the _runWaitForm field and reload the product list before opening the
 * search. The two hierarchy handlers load all of the active company's work orders into one Entity
 * Framework context. They rewrite the moved order's parent fields, recalculate child levels along
 * the affected ancestor chains, save, and then refresh the list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Landaro.Opgaver
{
    public partial class work_order_2021 : Form
    {
        private void gbDebinfoLev_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lays out the delivery-method dropdown so that, of all columns in band 0, only
        /// delevery_name is shown, centred and 150 pixels wide, at visible position 1.
        /// </summary>
        private void cb_delivery_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Running visible position; it is incremented before each configured column, so the
            // first column placed gets position 1.
            int colvis = 0;

            cb_delivery.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_delivery.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            // Only the first band is configured; any child band keeps its default layout.
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            // ********************************************************************
            //
            //    1) Grids used in fud DISPLAYLAYOUT have all columns hidden first !
            //
            // ********************************************************************
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                // Hiding everything first means a column added to the data source later stays out
                // of sight unless it is named below.
                band.Columns[i].Hidden = true;
                // Each column is assigned to GridFilter.@default in turn, once per column, before
                // any visible column is set up.
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
            }
            // "delevery_name"
            colvis += 1;
            // The key is spelled delevery_name and must match the data source column key exactly.
            band.Columns["delevery_name"].Header.Caption = "Leveringmåde";
            band.Columns["delevery_name"].Width = 150;
            band.Columns["delevery_name"].Header.VisiblePosition = colvis;
            band.Columns["delevery_name"].Hidden = false;
            band.Columns["delevery_name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // Allows several rows to be selected, including by dragging, while a click selects a
            // single cell.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.ExtendedAutoDrag;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
        }

        /// <summary>
        /// The idle event is handled by marshalling the line search onto the form's UI thread with
        /// Invoke, which waits until the search has run.
        /// </summary>
        private void assistant_Idled(object sender, EventArgs e)
        {
            try
            {
                // Any exception from Invoke or from the search is caught below and does not reach
                // the code that raised the event.
                Invoke(new MethodInvoker(delegate
                {
                    Landaro.Functions.Search.LineSearch.MethodInvoker_code(Product_LineSearch, Utilities.AutoCompleteColumn.Product);
                }
                ));
            }
            catch (Exception ex)
            {
                string s = ex.Message;
            }
        }

        /// <summary>
        /// The product dropdown layout is built only while grid_lines has both an active row and an
        /// active cell; otherwise the dropdown keeps its default layout.
        /// </summary>
        private void CbProductsOnLines_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            if (grid_lines.ActiveRow != null && grid_lines.ActiveCell != null) ProductsOnLines_InitializeLayout(e);
        }

        /// <summary>
        /// Hides every column and removes it from the column chooser, except the keys in hide_cols.
        /// It then places the product columns in a fixed order. The three price columns are shown
        /// only when their inventory settings are on.
        /// </summary>
        private void ProductsOnLines_InitializeLayout(Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            int colvis = 0;
            // Keys that may be offered in the column chooser although they start hidden; the three
            // price keys are overridden further down by the price settings.
            string[] hide_cols = { "Inventory", "StdKost", "StdKostDiscount", "StdSalg", "name_02", "Gruppe", "VareType", "LagerKode", "VareMrk" };
            
            // ********************************************************************
            //
            //    1) Grids used in fud DISPLAYLAYOUT have all columns hidden first !
            //
            // ********************************************************************
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[i];

                // Don't allow the user to add any columns to Data using the ColumnChooser feature.
                band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

                // string.Equals compares ordinally and case-sensitively, so a key differing only
                // in letter case stays excluded from the chooser.
                if(hide_cols.Any(band.Columns[i].Key.Equals))
                band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
                else
                    band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

            }
            // colvis also advances for columns that stay hidden. VareNr gets 1, QuickNr 2, Navn 3,
            // name_02 4, VareMrk 5, Barcode 6, Gruppe 7, VareType 8, LagerKode 9 and Inventory 10.
            colvis += 1;
            band.Columns["VareNr"].Header.Caption = "Vare Nr";
            band.Columns["VareNr"].Width = 150;
            band.Columns["VareNr"].Header.VisiblePosition = colvis;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            colvis += 1;
            band.Columns["QuickNr"].Header.Caption = "Quick Nr.";
            band.Columns["QuickNr"].Width = 100;
            band.Columns["QuickNr"].Header.VisiblePosition = colvis;
            band.Columns["QuickNr"].Hidden = false;
            band.Columns["QuickNr"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["QuickNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            colvis += 1;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 200;
            band.Columns["Navn"].Header.VisiblePosition = colvis;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            colvis += 1;
            // Hidden, yet given position 4 and a caption, so it appears between Navn and VareMrk
            // if the user shows it through the column chooser.
            band.Columns["name_02"].Header.Caption = "Navn (sekundær)";
            band.Columns["name_02"].Width = 200;
            band.Columns["name_02"].Header.VisiblePosition = colvis;
            band.Columns["name_02"].Hidden = true;
            band.Columns["name_02"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["name_02"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            colvis += 1;
            band.Columns["VareMrk"].Header.Caption = "Varemærke";
            band.Columns["VareMrk"].Width = 100;
            band.Columns["VareMrk"].Header.VisiblePosition = colvis;
            band.Columns["VareMrk"].Hidden = true;
            band.Columns["VareMrk"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["VareMrk"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            colvis += 1;
            band.Columns["Barcode"].Header.Caption = "EAN Nr.";
            band.Columns["Barcode"].Width = 100;
            band.Columns["Barcode"].Header.VisiblePosition = colvis;
            band.Columns["Barcode"].Hidden = false;
            band.Columns["Barcode"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["Barcode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            colvis += 1;
            band.Columns["Gruppe"].Header.Caption = "Varegruppe";
            band.Columns["Gruppe"].Width = 75;
            band.Columns["Gruppe"].Header.VisiblePosition = colvis;
            band.Columns["Gruppe"].Hidden = true;
            band.Columns["Gruppe"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["Gruppe"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            colvis += 1;
            band.Columns["VareType"].Header.Caption = "VareType";
            band.Columns["VareType"].Width = 100;
            band.Columns["VareType"].Header.VisiblePosition = colvis;
            band.Columns["VareType"].Hidden = true;
            band.Columns["VareType"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["VareType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            colvis += 1;
            band.Columns["LagerKode"].Header.Caption = "Lagerkode";
            band.Columns["LagerKode"].Width = 100;
            band.Columns["LagerKode"].Header.VisiblePosition = colvis;
            band.Columns["LagerKode"].Hidden = true;
            band.Columns["LagerKode"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["LagerKode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            colvis += 1;
            band.Columns["Inventory"].Header.Caption = "Beholdning";
            band.Columns["Inventory"].Width = 100;
            band.Columns["Inventory"].Header.VisiblePosition = colvis;
            band.Columns["Inventory"].Hidden = false;
            band.Columns["Inventory"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            // The stock column uses the application-wide decimal format and plain-text display,
            // like the price columns below.
            band.Columns["Inventory"].Format = Landaro.Utilities.GlobalVar.use_decimals_format;
            band.Columns["Inventory"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["Inventory"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            // Price columns take the next positions only when enabled. With cost price off and
            // list and sales price on, StdKostDiscount gets 11 and StdSalg 12.
            if (Landaro.Parameters.inventory_settings.show_product_cost_price_on_F5)
            {
                colvis += 1;
                band.Columns["StdKost"].Header.Caption = "Kostpris";
                band.Columns["StdKost"].Width = 100;
                band.Columns["StdKost"].Header.VisiblePosition = colvis;
                band.Columns["StdKost"].Hidden = false;
                band.Columns["StdKost"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
                band.Columns["StdKost"].Format = Landaro.Utilities.GlobalVar.use_decimals_format;
                band.Columns["StdKost"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                // Prices are right-aligned, whereas the text and number columns above are centred.
                band.Columns["StdKost"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                band.Columns["StdKost"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }
            else
            {
                // When the setting is off, the column is hidden and taken back out of the column
                // chooser, overriding the hide_cols rule from the loop, so the user cannot show
                // it.
                band.Columns["StdKost"].Hidden = true;
                band.Columns["StdKost"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            }

            if (Landaro.Parameters.inventory_settings.show_product_list_price_on_F5)
            {
                colvis += 1;
                band.Columns["StdKostDiscount"].Header.Caption = "Listepris";
                band.Columns["StdKostDiscount"].Width = 100;
                band.Columns["StdKostDiscount"].Header.VisiblePosition = colvis;
                band.Columns["StdKostDiscount"].Hidden = false;
                band.Columns["StdKostDiscount"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
                band.Columns["StdKostDiscount"].Format = Landaro.Utilities.GlobalVar.use_decimals_format;
                band.Columns["StdKostDiscount"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                band.Columns["StdKostDiscount"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                band.Columns["StdKostDiscount"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }
            else
            {
                band.Columns["StdKostDiscount"].Hidden = true;
                band.Columns["StdKostDiscount"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            }

            if (Landaro.Parameters.inventory_settings.show_product_sales_price_on_F5)
            {
                colvis += 1;
                band.Columns["StdSalg"].Header.Caption = "Salgspris";
                band.Columns["StdSalg"].Width = 100;
                band.Columns["StdSalg"].Header.VisiblePosition = colvis;
                band.Columns["StdSalg"].Hidden = false;
                band.Columns["StdSalg"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
                band.Columns["StdSalg"].Format = Landaro.Utilities.GlobalVar.use_decimals_format;
                band.Columns["StdSalg"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                band.Columns["StdSalg"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                band.Columns["StdSalg"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }
            else
            {
                band.Columns["StdSalg"].Hidden = true;
                band.Columns["StdSalg"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            }

            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.ExtendedAutoDrag;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            e.Layout.UseFixedHeaders = false;

            // Called after all the column defaults above are set, so anything it applies to the
            // layout comes after them.
            Landaro.Functions.ultragrid.sel_displaylayout(CbProductsOnLines, "gridValgFrom", "search_form_products");
            // Set after sel_displaylayout, so row filtering stays off whatever that call applied.
            e.Layout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
        }

        /// <summary>
        /// While line profit calculation is checked, the change-value context item and its
        /// separator are hidden and the UpdateLines group is disabled. Unchecking restores all
        /// three.
        /// </summary>
        private void CbxUseCalcLineProfit_CheckedChanged(object sender, EventArgs e)
        {
            // The group and the two context menu items are looked up by key, so those keys must
            // exist in the designer setup.
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup local_menuUse = (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup)local_menu.Groups["UpdateLines"];
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem localtimer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem("upd_line_prices");

            if (CbxUseCalcLineProfit.Checked)
            {
                context_menu_lines.Items["change_value_on_field"].Visible = false;
                context_menu_lines.Items["Separator2"].Visible = false;

                local_menuUse.Enabled = false;
            }
            else
            {
                context_menu_lines.Items["change_value_on_field"].Visible = true;
                context_menu_lines.Items["Separator2"].Visible = true;

                local_menuUse.Enabled = true;
            }
        }

        /// <summary>
        /// F5 in the product surcharge box, when it has focus and is editable, opens the product
        /// search seeded with the box's current text.
        /// </summary>
        private void TbxProductSurchargeProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // The result starts empty, so OK with an empty search result clears the box.
                // Cancel leaves the text as it was.
                string S = "";

                if (TbxProductSurchargeProduct.Focused && TbxProductSurchargeProduct.ReadOnly == false)
                {
                    // Fortæl brugeren hvad der sker, i stedet for bare at vente
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);
                    // The connection is disposed straight after the product list load, before the
                    // search dialog opens.
                    using (Landaro.DAL.db_conn _db_conn = new Landaro.DAL.db_conn())
                    {
                        // The product list is reloaded on every F5 press, with all active
                        // statuses, so the search sees current data.
                        Landaro.Utilities.ProductTools.GetStaticProductsList(true, Utilities.active_status.All, _db_conn.da);
                    }
                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    // F5 søgning
                    System.Windows.Forms.DialogResult Result = System.Windows.Forms.DialogResult.None;
                    // Result is passed by ref, and the text box is written only when the dialog
                    // reports OK.
                    string NewParam = Landaro.Functions.F5_search.search_of_products(TbxProductSurchargeProduct.Text, ref Result, this.Name);

                    if (Result == System.Windows.Forms.DialogResult.OK)
                    {
                        if (NewParam != "")
                            S = NewParam;

                        TbxProductSurchargeProduct.Text = S;
                    }
                }// textbox has focus
            }// F5?
        }

        /// <summary>
        /// Same F5 flow as the product surcharge handler, applied to the service surcharge box. The
        /// two should be changed together.
        /// </summary>
        private void TbxServiceSurchargeProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                string S = "";

                if (TbxServiceSurchargeProduct.Focused && TbxServiceSurchargeProduct.ReadOnly == false)
                {
                    // Fortæl brugeren hvad der sker, i stedet for bare at vente
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);
                    using (Landaro.DAL.db_conn _db_conn = new Landaro.DAL.db_conn())
                    {
                        Landaro.Utilities.ProductTools.GetStaticProductsList(true, Utilities.active_status.All, _db_conn.da);
                    }
                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    // F5 søgning
                    System.Windows.Forms.DialogResult Result = System.Windows.Forms.DialogResult.None;
                    string NewParam = Landaro.Functions.F5_search.search_of_products(TbxServiceSurchargeProduct.Text, ref Result, this.Name);

                    if (Result == System.Windows.Forms.DialogResult.OK)
                    {
                        if (NewParam != "")
                            S = NewParam;

                        TbxServiceSurchargeProduct.Text = S;
                    }
                }// textbox has focus
            }// F5?
        }

        /// <summary>
        /// Replaces the text with whatever the long-text popup returns. Focus then goes back to the
        /// box with the caret at the start and no text selected.
        /// </summary>
        private void BtnProductSurchargeText_Click(object sender, EventArgs e)
        {
            TbxProductSurchargeText.Text = Landaro.Functions.global.longtext_dialog_popup(TbxProductSurchargeText.Text);
            TbxProductSurchargeText.Refresh();
            TbxProductSurchargeText.Focus();
            TbxProductSurchargeText.Select(0, 0);
        }

        /// <summary>
        /// Same popup round-trip as the product surcharge text button, for the service surcharge
        /// text.
        /// </summary>
        private void BtnServiceSurchargeText_Click(object sender, EventArgs e)
        {
            TbxServiceSurchargeText.Text = Landaro.Functions.global.longtext_dialog_popup(TbxServiceSurchargeText.Text);
            TbxServiceSurchargeText.Refresh();
            TbxServiceSurchargeText.Focus();
            TbxServiceSurchargeText.Select(0, 0);
        }

        /// <summary>
        /// Lets the user pick a new parent for the active work order and rewrites the hierarchy
        /// data of every affected order. grid_list must have an active row when this runs.
        /// </summary>
        private void SelectParentWorkOrder_Click(object sender, EventArgs e)
        {
            string CustomerNo = grid_list.ActiveRow.Cells["FakKundeNr"].Text;
            // TryParse leaves 0 when a cell's text is not an integer, so an unreadable id matches
            // no work order and nothing is saved.
            int.TryParse(Convert.ToString(grid_list.ActiveRow.Cells["BilagsNr"].Text), out int AnnexNo);
            int.TryParse(Convert.ToString(grid_list.ActiveRow.Cells["id"].Text), out int WoId);
            string parentHierarchy = grid_list.ActiveRow.Cells["ParentHierarchy"].Text;
            int.TryParse(Convert.ToString(grid_list.ActiveRow.Cells["ChildrenLevelCount"].Text), out int childrenLevelCount);

            // Get the work order selected
            var SelectParentWorkOrder = new Landaro.Functions.SelectWorkOrder();

            // Send thisform to the background
            this.SendToBack();

            // Bring the Popup Form forward
            SelectParentWorkOrder.BringToFront();

            // Prepare datafields for filtering query
            SelectParentWorkOrder.CustomerNo = CustomerNo;
            // The customer number and annex number are handed to the picker as filter values. The
            // depth fields below let it respect the hierarchy limit.
            SelectParentWorkOrder.AnnexNo = AnnexNo;

            // Max hierarchy height (base 0 = 3 niveaux)
            SelectParentWorkOrder.MaxSubLevels = MaxSubLevels;

            // How many childleveles does the active workorder have
            SelectParentWorkOrder.ChildrenLevelCount = childrenLevelCount;

            // Show Popup form
            System.Windows.Forms.DialogResult dialogResult = SelectParentWorkOrder.ShowDialog();

            // Did the user select a workorder
            if (dialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // Even after OK, nothing changes unless the picker still has an active row.
                if (SelectParentWorkOrder.grid_list.ActiveRow != null)
                {
                    using (var en_workorder = new Utilities.EF.RaldaNiasEntities(Utilities.EF.EF_Tools.ChangeConnStr("RaldaNiasEntities")))
                    {
                        try
                        {
                            // All of the active company's work orders are loaded and tracked, so
                            // the hierarchy helpers can walk the whole tree in memory. Any change
                            // they make to these entities is saved by the same SaveChanges.
                            var workorder = en_workorder.OPGHVD_TMP
                                .Where(w => w.Company == Utilities.GlobalVar.ActiveId).ToList();
                            // Finds the moved order by id in the loaded list. If it is missing,
                            // nothing is changed or saved.
                            var workorderOrg = workorder
                                .Where(w => w.Company == Utilities.GlobalVar.ActiveId && w.Id == WoId).FirstOrDefault();

                            if (workorderOrg != null)
                            {
                                // The old hierarchy string must be captured before it is
                                // overwritten, because the former ancestors are recalculated from
                                // it further down.
                                string oldParentHierarchy = workorderOrg.ParentHierarchy;

                                // The picker's cell Value is parsed, not its Text; an unparsable
                                // value gives 0.
                                int.TryParse(Convert.ToString(SelectParentWorkOrder.grid_list.ActiveRow.Cells["id"].Value), out int parentId);
                                int.TryParse(Convert.ToString(SelectParentWorkOrder.grid_list.ActiveRow.Cells["BilagsNr"].Value), out int parentNo);

                                workorderOrg.ParentId = parentId;
                                workorderOrg.ParentNo = parentNo;

                                // The new chain is built from the parent's number over the loaded
                                // list, and then stored on the moved order.
                                string newParentHierarchy = BuildParentHierarchy(parentNo, workorder);
                                workorderOrg.ParentHierarchy = newParentHierarchy;

                                // The moved order's own depth of descendants does not depend on
                                // its parent, but is recalculated from the loaded list before the
                                // ancestor chains are updated.
                                int newChildrenLevelCount = CalcChildrenLevels(WoId, workorder);

                                workorderOrg.ChildrenLevelCount = newChildrenLevelCount;

                                // Both chains need updating: the old ancestors lost this subtree
                                // and the new ones gained it. This runs after ParentHierarchy is
                                // set, so the loaded list already reflects the move.
                                SetChildrenLevels(oldParentHierarchy, workorder);
                                SetChildrenLevels(newParentHierarchy, workorder);

                                var changedEntities = en_workorder.ChangeTracker.Entries()
                                    .Where(x => x.State != System.Data.Entity.EntityState.Unchanged)
                                    .ToList();

                                // EF writes all tracked changes in one transaction. A failure is
                                // shown in the message box below, and the list is then not
                                // refreshed.
                                en_workorder.SaveChanges();

                                ToolClick_refresh();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }

                // The picker is disposed in both branches, after its grid has been read.
                SelectParentWorkOrder.Dispose();
            }
            else
            {
                SelectParentWorkOrder.Dispose();
            }

            // Brings this form back to the front after the picker was shown while it sat in the
            // background.
            this.BringToFront();
        }

        /// <summary>
        /// Removes the active work order from its parent, making it a top-level order, and
        /// recalculates the levels of its former ancestors. No confirmation is asked.
        /// </summary>
        private void ChangeToParentWorkOrder_Click(object sender, EventArgs e)
        {
            string CustomerNo = grid_list.ActiveRow.Cells["FakKundeNr"].Text;
            int.TryParse(Convert.ToString(grid_list.ActiveRow.Cells["BilagsNr"].Text), out int AnnexNo);
            int.TryParse(Convert.ToString(grid_list.ActiveRow.Cells["id"].Text), out int WoId);

            using (var en_workorder = new Utilities.EF.RaldaNiasEntities(Utilities.EF.EF_Tools.ChangeConnStr("RaldaNiasEntities")))
            {
                try
                {
                    var workorder = en_workorder.OPGHVD_TMP
                        .Where(w => w.Company == Utilities.GlobalVar.ActiveId).ToList();
                    var workorderOrg = workorder
                        .Where(w => w.Company == Utilities.GlobalVar.ActiveId && w.Id == WoId).FirstOrDefault();

                    if (workorderOrg != null)
                    {
                        string oldParentHierarchy = workorderOrg.ParentHierarchy;

                        // A parent id and number of 0 with an empty hierarchy string mark a
                        // top-level order.
                        workorderOrg.ParentId = 0;
                        workorderOrg.ParentNo = 0;
                        workorderOrg.ParentHierarchy = "";

                        // The moved order's own descendant depth is recalculated from the loaded
                        // list.
                        int newChildrenLevelCount = CalcChildrenLevels(WoId, workorder);

                        workorderOrg.ChildrenLevelCount = newChildrenLevelCount;

                        // Only the old chain is recalculated, because the order now has no new
                        // ancestors.
                        SetChildrenLevels(oldParentHierarchy, workorder);

                        var changedEntities = en_workorder.ChangeTracker.Entries()
                            .Where(x => x.State != System.Data.Entity.EntityState.Unchanged)
                            .ToList();
                        en_workorder.SaveChanges();
                        // The list is refreshed only after SaveChanges has succeeded; on failure
                        // the catch below shows the message instead.
                        ToolClick_refresh();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Ryd alle anvendte ressourcer.
        /// </summary>
        /// <param name="disposing">sand, hvis administrerede ressourcer skal bortskaffes; ellers falsk.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when called with disposing true, and only if the
            // designer created it. base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
