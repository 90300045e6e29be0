/*
 * Sets up the drop-down grids of the sales order form, and handles the form's closing and
 * disposal. Each of the three layout routines takes band 0 of its grid and first hides every
 * column, passing each one to GridFilter.@default. It then shows a fixed set of columns by key,
 * with captions, widths and visible positions taken from a running counter. It ends by making the
 * grid select one whole row per click. The product layout also reads three inventory_settings
 * flags to add price columns and passes CbProductsOnLines to sel_displaylayout. Closing calls
 * OpenLockedBy(false), and Dispose releases the components container.
 */
#pragma warning disable 108 // new keyword hiding

#pragma warning disable 114 // new keyword hiding

namespace Landaro.Salg.Forms
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using Landaro.Parameters;
    using Landaro.Shared_forms;
    using Landaro.Utilities;
    using ToolLib;
    using InfraFunctions = Landaro.Functions.ultragrid;
    
    public partial class sales_order_form : System.Windows.Forms.Form
    {
        
        /// <summary>
        /// Product picker combo; ProductsOnLines_InitializeLayout passes it to sel_displaylayout
        /// together with the two layout key strings.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraCombo CbProductsOnLines;
        
        /// <summary>
        /// Task type combo; its row selectors and cell display style are set through its
        /// DisplayLayout when its layout is initialised.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraCombo CbTaskType;
        
        /// <summary>
        /// Container that Dispose releases when the form is disposed with disposing set to true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Lays out the product grid from its layout event args. Column keys are looked up by name,
        /// so the data bound to band 0 must supply every key used here. Columns are laid out in
        /// order: number, quick number, name, secondary name, brand, barcode, group, type, stock
        /// code and inventory, then any enabled prices.
        /// </summary>
        private void ProductsOnLines_InitializeLayout(Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand InitializeGridLayout = e.Layout.Bands[0];
            
            // Running visible position. It is raised before each column is placed, so the first
            // placed column gets 1.
            int i = 0;
            
            // Despite the name, the columns listed here are the ones the loop below leaves
            // selectable in the column chooser. Every other column is kept out of it.
            string[] to_hide = new string[] {"Inventory", 
                    "StdKost", 
                    "StdKostDiscount", 
                    "StdSalg", 
                    "name_02", 
                    "Gruppe", 
                    "VareType", 
                    "LagerKode", 
                    "VareMrk"};
            
            // Reset pass: every column starts hidden and out of the column chooser, so only the
            // columns set below are shown, whatever else the source supplies.
            for (int i1 = 0; i1 <= InitializeGridLayout.Columns.Count-1; i1++)
            {
                InitializeGridLayout.Columns[i1].Hidden = true;
                // Each column is assigned in turn, so after the loop the property was last given
                // the final column of the band.
                GridFilter.@default = InitializeGridLayout.Columns[i1];
                InitializeGridLayout.Columns[i1].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                // Any with Key.Equals does a case-sensitive, exact match of the column key against
                // the list. A column keyed "gruppe" would therefore stay out of the chooser.
                if (to_hide.Any(InitializeGridLayout.Columns[i1].Key.Equals))
                    InitializeGridLayout.Columns[i1].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }
            
            i = i + 1;
            
            InitializeGridLayout.Columns["VareNr"].Header.Caption = "Vare Nr";
            InitializeGridLayout.Columns["VareNr"].Width = 150;
            // i is 1 here, so the item number is the leftmost of the placed columns.
            InitializeGridLayout.Columns["VareNr"].Header.VisiblePosition = i;
            InitializeGridLayout.Columns["VareNr"].Hidden = false;
            InitializeGridLayout.Columns["VareNr"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            InitializeGridLayout.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            
            i = i + 1;
            
            InitializeGridLayout.Columns["QuickNr"].Header.Caption = "Quick Nr.";
            InitializeGridLayout.Columns["QuickNr"].Width = 100;
            InitializeGridLayout.Columns["QuickNr"].Header.VisiblePosition = i;
            InitializeGridLayout.Columns["QuickNr"].Hidden = false;
            InitializeGridLayout.Columns["QuickNr"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            InitializeGridLayout.Columns["QuickNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            
            i = i + 1;
            
            InitializeGridLayout.Columns["Navn"].Header.Caption = "Navn";
            InitializeGridLayout.Columns["Navn"].Width = 200;
            InitializeGridLayout.Columns["Navn"].Header.VisiblePosition = i;
            InitializeGridLayout.Columns["Navn"].Hidden = false;
            InitializeGridLayout.Columns["Navn"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            InitializeGridLayout.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            i = i + 1;
            
            // The secondary name gets position 4 but stays hidden. Because it is in to_hide, the
            // user can still bring it back through the column chooser at that slot.
            InitializeGridLayout.Columns["name_02"].Header.Caption = "Navn (sekundær)";
            InitializeGridLayout.Columns["name_02"].Width = 200;
            InitializeGridLayout.Columns["name_02"].Header.VisiblePosition = i;
            InitializeGridLayout.Columns["name_02"].Hidden = true;
            InitializeGridLayout.Columns["name_02"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            InitializeGridLayout.Columns["name_02"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            i = i + 1;
            
            // The brand, group, type and stock code columns below follow the same pattern:
            // positions 5, 7, 8 and 9, hidden, but offered in the column chooser.
            InitializeGridLayout.Columns["VareMrk"].Header.Caption = "Varemærke";
            InitializeGridLayout.Columns["VareMrk"].Width = 100;
            InitializeGridLayout.Columns["VareMrk"].Header.VisiblePosition = i;
            InitializeGridLayout.Columns["VareMrk"].Hidden = true;
            InitializeGridLayout.Columns["VareMrk"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            InitializeGridLayout.Columns["VareMrk"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            i = i + 1;
            
            // The barcode is visible at position 6, between the hidden brand and group columns.
            InitializeGridLayout.Columns["Barcode"].Header.Caption = "EAN Nr.";
            InitializeGridLayout.Columns["Barcode"].Width = 100;
            InitializeGridLayout.Columns["Barcode"].Header.VisiblePosition = i;
            InitializeGridLayout.Columns["Barcode"].Hidden = false;
            InitializeGridLayout.Columns["Barcode"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            InitializeGridLayout.Columns["Barcode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            i = i + 1;
            
            InitializeGridLayout.Columns["Gruppe"].Header.Caption = "Varegruppe";
            InitializeGridLayout.Columns["Gruppe"].Width = 75;
            InitializeGridLayout.Columns["Gruppe"].Header.VisiblePosition = i;
            InitializeGridLayout.Columns["Gruppe"].Hidden = true;
            InitializeGridLayout.Columns["Gruppe"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            InitializeGridLayout.Columns["Gruppe"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            i = i + 1;
            
            InitializeGridLayout.Columns["VareType"].Header.Caption = "VareType";
            InitializeGridLayout.Columns["VareType"].Width = 100;
            InitializeGridLayout.Columns["VareType"].Header.VisiblePosition = i;
            InitializeGridLayout.Columns["VareType"].Hidden = true;
            InitializeGridLayout.Columns["VareType"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            InitializeGridLayout.Columns["VareType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            i = i + 1;
            
            InitializeGridLayout.Columns["LagerKode"].Header.Caption = "Lagerkode";
            InitializeGridLayout.Columns["LagerKode"].Width = 100;
            InitializeGridLayout.Columns["LagerKode"].Header.VisiblePosition = i;
            InitializeGridLayout.Columns["LagerKode"].Hidden = true;
            InitializeGridLayout.Columns["LagerKode"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            InitializeGridLayout.Columns["LagerKode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            i = i + 1;
            
            // Inventory always ends the fixed columns at position 10. No increment follows it,
            // because each price block raises i itself only when it is shown.
            InitializeGridLayout.Columns["Inventory"].Header.Caption = "Beholdning";
            InitializeGridLayout.Columns["Inventory"].Width = 100;
            InitializeGridLayout.Columns["Inventory"].Header.VisiblePosition = i;
            InitializeGridLayout.Columns["Inventory"].Hidden = false;
            InitializeGridLayout.Columns["Inventory"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            // Numbers are shown with the shared decimals format as plain text. Stock is
            // left-aligned, while the prices below are right-aligned.
            InitializeGridLayout.Columns["Inventory"].Format = GlobalVar.use_decimals_format;
            InitializeGridLayout.Columns["Inventory"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            InitializeGridLayout.Columns["Inventory"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            
            // Each price column takes the next position only when its setting is on. For example,
            // with cost off, list on and sales on, the list price gets 11 and the sales price 12.
            if (inventory_settings.show_product_cost_price_on_F5)
            {
                i = i + 1;
                
                InitializeGridLayout.Columns["StdKost"].Header.Caption = "Kostpris";
                InitializeGridLayout.Columns["StdKost"].Width = 100;
                InitializeGridLayout.Columns["StdKost"].Header.VisiblePosition = i;
                InitializeGridLayout.Columns["StdKost"].Hidden = false;
                InitializeGridLayout.Columns["StdKost"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                InitializeGridLayout.Columns["StdKost"].Format = GlobalVar.use_decimals_format;
                InitializeGridLayout.Columns["StdKost"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                InitializeGridLayout.Columns["StdKost"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                InitializeGridLayout.Columns["StdKost"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }
            else
            {
                // The reset loop left this column in the chooser because it is listed in to_hide.
                // Setting it back to excluded here keeps a switched-off price from being shown by
                // hand.
                InitializeGridLayout.Columns["StdKost"].Hidden = true;
                InitializeGridLayout.Columns["StdKost"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            }
            
            if (inventory_settings.show_product_list_price_on_F5)
            {
                i = i + 1;
                
                InitializeGridLayout.Columns["StdKostDiscount"].Header.Caption = "Listepris";
                InitializeGridLayout.Columns["StdKostDiscount"].Width = 100;
                InitializeGridLayout.Columns["StdKostDiscount"].Header.VisiblePosition = i;
                InitializeGridLayout.Columns["StdKostDiscount"].Hidden = false;
                InitializeGridLayout.Columns["StdKostDiscount"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                InitializeGridLayout.Columns["StdKostDiscount"].Format = GlobalVar.use_decimals_format;
                InitializeGridLayout.Columns["StdKostDiscount"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                InitializeGridLayout.Columns["StdKostDiscount"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                InitializeGridLayout.Columns["StdKostDiscount"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }
            else
            {
                InitializeGridLayout.Columns["StdKostDiscount"].Hidden = true;
                InitializeGridLayout.Columns["StdKostDiscount"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            }
            
            // With all three flags on, the sales price gets position 13. With all off, i stays at
            // 10.
            if (inventory_settings.show_product_sales_price_on_F5)
            {
                i = i + 1;
                
                InitializeGridLayout.Columns["StdSalg"].Header.Caption = "Salgspris";
                InitializeGridLayout.Columns["StdSalg"].Width = 100;
                InitializeGridLayout.Columns["StdSalg"].Header.VisiblePosition = i;
                InitializeGridLayout.Columns["StdSalg"].Hidden = false;
                InitializeGridLayout.Columns["StdSalg"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                InitializeGridLayout.Columns["StdSalg"].Format = GlobalVar.use_decimals_format;
                InitializeGridLayout.Columns["StdSalg"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                InitializeGridLayout.Columns["StdSalg"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                InitializeGridLayout.Columns["StdSalg"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }
            else
            {
                InitializeGridLayout.Columns["StdSalg"].Hidden = true;
                InitializeGridLayout.Columns["StdSalg"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            }
            
            // Row selectors are shown, but the row selector header's themed element is made
            // transparent.
            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.UseFixedHeaders = false;
            // Called after all column settings. It is given the product combo and two fixed layout
            // keys.
            InfraFunctions.sel_displaylayout(CbProductsOnLines, "gridValgFrom", "search_form_products");
            // Row filtering is switched off as the last step of this method.
            e.Layout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
        }
        
        /// <summary>
        /// Lays out the account grid: account number, account name and account type at positions 1
        /// to 3. Unlike the product grid, no column is left in the column chooser, and no price or
        /// setting flags are read.
        /// </summary>
        private void FinancialOnLines_InitializeLayout(Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand InitializeGridLayout = e.Layout.Bands[0];
            
            int i = 0;
            
            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            
            // Hides every column and removes each from the column chooser. The columns set below
            // are made visible again but remain out of the chooser.
            for (int i1 = 0; i1 <= InitializeGridLayout.Columns.Count-1; i1++)
            {
                InitializeGridLayout.Columns[i1].Hidden = true;
                GridFilter.@default = InitializeGridLayout.Columns[i1];
                InitializeGridLayout.Columns[i1].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            }
            
            // i becomes 1 for the account number, then 2 and 3 for the name and type.
            i = i + 1;
            
            InitializeGridLayout.Columns["account_no"].Header.Caption = "Konto";
            InitializeGridLayout.Columns["account_no"].Width = 80;
            InitializeGridLayout.Columns["account_no"].Header.VisiblePosition = i;
            InitializeGridLayout.Columns["account_no"].Hidden = false;
            InitializeGridLayout.Columns["account_no"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            InitializeGridLayout.Columns["account_no"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            i = i + 1;
            
            InitializeGridLayout.Columns["Beskrivelse"].Header.Caption = "Kontonavn";
            InitializeGridLayout.Columns["Beskrivelse"].Width = 250;
            InitializeGridLayout.Columns["Beskrivelse"].Header.VisiblePosition = i;
            InitializeGridLayout.Columns["Beskrivelse"].Hidden = false;
            InitializeGridLayout.Columns["Beskrivelse"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            InitializeGridLayout.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            i = i + 1;
            
            InitializeGridLayout.Columns["KontoType"].Header.Caption = "Konto type";
            InitializeGridLayout.Columns["KontoType"].Width = 100;
            InitializeGridLayout.Columns["KontoType"].Header.VisiblePosition = i;
            InitializeGridLayout.Columns["KontoType"].Hidden = false;
            InitializeGridLayout.Columns["KontoType"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            InitializeGridLayout.Columns["KontoType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            
            // Same single-row, click-selects-row behaviour as the product grid, with fixed headers
            // and row filtering off.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.UseFixedHeaders = false;
            e.Layout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
        }

        /// <summary>
        /// Lays out the task type combo with a single visible column, the task name. The row
        /// selector and display style settings go through CbTaskType.DisplayLayout, and the rest
        /// through the event's layout.
        /// </summary>
        private void CbTaskType_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int i = 0;

            // Unlike the other two grids, this one shows no row selectors.
            CbTaskType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            CbTaskType.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            CbTaskType.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            // Hides every column and passes each to GridFilter.@default. Column chooser settings
            // are left as they were.
            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {
                band.Columns[x].Hidden = true;
                GridFilter.@default = band.Columns[x];
            }

            i = i + 1;

            band.Columns["name"].Header.Caption = "Jobtype";
            band.Columns["name"].Width = 150;
            band.Columns["name"].Hidden = false;
            // i is 1, so the name is placed first.
            band.Columns["name"].Header.VisiblePosition = i;
            // The name column is marked with a descending sort indicator.
            band.Columns["name"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            band.Columns["name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Disabled activation stops the name cells from being activated or edited; rows are
            // picked through the row-select click action below.
            band.Columns["name"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        private void sales_order_form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every FormClosing event, which is raised before the form closes.
            // OpenLockedBy is called with false each time.
            OpenLockedBy(false);
        }

        private void cbOrdreStatus_ValueChanged(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, and only when the
            // container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form's cleanup runs in both cases, whether or not disposing is true.
            base.Dispose(disposing);
        }
        #endregion
    }
}
