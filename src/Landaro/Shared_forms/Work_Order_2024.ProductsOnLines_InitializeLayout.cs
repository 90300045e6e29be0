/*
 * Configures the lookup grids and dropdowns of the form and handles several of its menu, shortcut
 * and button events. Each layout method hides every column of the first band, then shows and
 * orders a fixed set of columns by key. The product grid also reads inventory_settings to decide
 * which of three price columns appear. The two F5 handlers call GetStaticProductsList(true) behind
 * a wait form, open a product search seeded with the box's text and write the result back only on
 * OK. The context menu handler queries purchase tables and Documents for the current line, while
 * the other handlers toggle menu items, cancel a toolbar shortcut or open helper windows, sharing
 * form fields such as _runWaitForm, _current_cell, CurrentWo_TmpLine and context_menu_lines.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities.EF;
using Landaro.Parameters;
using GlobalFormLib;
using Landaro.Utilities;
using Landaro.DAL;
using Infragistics.Win.Misc;
using System.Data.SqlClient;
using System.Data.Common;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using System.Data.Entity.Core.Objects;
using Infragistics.Win;
using Landaro.Functions;
using Landaro.Utilities.Loader;
using Landaro.Mailservice;
using GemBox.Spreadsheet;
using Landaro.MailService;
using System.Data;
using Landaro.EDI;
using System.Xml.Serialization;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinExplorerBar;
using System.Data.Entity;
using Exception = System.Exception;
using Landaro.Reports;
using Newtonsoft.Json;
using System.Drawing.Printing;
using System.Linq.Expressions;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTree;

using Landaro.ThirdParty;


namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {

        private void ProductsOnLines_InitializeLayout(InitializeLayoutEventArgs e)
        {

            // Only band 0 is configured here; no other band is touched by this method.
            UltraGridBand ProductsOnLines_Band0 = e.Layout.Bands[0];

            // i is the running visible position and is bumped before each column is placed, so the
            // first column shown lands at 1, not 0.
            int i = 0;
            // Keys listed here are the ones that stay offered in the column chooser; the loop
            // below takes every other column out of it. The three price columns are set again
            // further down by their own settings.
            string[] exclude_from_col_chooser_fields = new string[] { "Inventory", "StdKost","StdKostDiscount", "StdSalg", "name_02", "Gruppe", "VareType", "LagerKode", "VareMrk" };

            // Starts from a blank slate: every column is hidden and removed from the chooser, then
            // listed keys are put back in the chooser, and the named columns below are shown one
            // by one. A column not named anywhere stays hidden and cannot be brought back from the
            // chooser.
            for (int x = 0; x <= ProductsOnLines_Band0.Columns.Count - 1; x++)
            {
                ProductsOnLines_Band0.Columns[x].Hidden = true;
                // GridFilter.@default is assigned each column in turn, so after the loop it holds
                // the last column of the band.
                GridFilter.@default = ProductsOnLines_Band0.Columns[x];
                ProductsOnLines_Band0.Columns[x].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                // Key.Equals is the predicate, so matching is exact and case-sensitive: a key
                // spelled "inventory" would not match "Inventory".
                if (exclude_from_col_chooser_fields.Any(ProductsOnLines_Band0.Columns[x].Key.Equals))
                {
                    ProductsOnLines_Band0.Columns[x].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                }

            }

            // Positions follow the order of the blocks: VareNr 1, QuickNr 2, Navn 3, name_02 4,
            // VareMrk 5, Barcode 6, Gruppe 7, VareType 8, LagerKode 9, Inventory 10. Each block
            // looks its column up by key, so the bound data must supply every one of these keys.
            i = i + 1;
            ProductsOnLines_Band0.Columns["VareNr"].Header.Caption = "Vare Nr";
            ProductsOnLines_Band0.Columns["VareNr"].Width = 150;
            ProductsOnLines_Band0.Columns["VareNr"].Header.VisiblePosition = i;
            ProductsOnLines_Band0.Columns["VareNr"].Hidden = false;
            // StartsWith is only the default operator for the filter; row filtering itself is
            // switched off at the end of this method.
            ProductsOnLines_Band0.Columns["VareNr"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            ProductsOnLines_Band0.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            i = i + 1;
            ProductsOnLines_Band0.Columns["QuickNr"].Header.Caption = "Quick Nr.";
            ProductsOnLines_Band0.Columns["QuickNr"].Width = 100;
            ProductsOnLines_Band0.Columns["QuickNr"].Header.VisiblePosition = i;
            ProductsOnLines_Band0.Columns["QuickNr"].Hidden = false;
            ProductsOnLines_Band0.Columns["QuickNr"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            ProductsOnLines_Band0.Columns["QuickNr"].CellAppearance.TextHAlign = HAlign.Left;
            i = i + 1;
            ProductsOnLines_Band0.Columns["Navn"].Header.Caption = "Navn";
            ProductsOnLines_Band0.Columns["Navn"].Width = 200;
            ProductsOnLines_Band0.Columns["Navn"].Header.VisiblePosition = i;
            ProductsOnLines_Band0.Columns["Navn"].Hidden = false;
            ProductsOnLines_Band0.Columns["Navn"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            ProductsOnLines_Band0.Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left;

            // name_02 gets a position even though it stays hidden, so if a user shows it from the
            // chooser it sits right after Navn.
            i = i + 1;
            ProductsOnLines_Band0.Columns["name_02"].Header.Caption = "Navn (sekundær)";
            ProductsOnLines_Band0.Columns["name_02"].Width = 200;
            ProductsOnLines_Band0.Columns["name_02"].Header.VisiblePosition = i;
            ProductsOnLines_Band0.Columns["name_02"].Hidden = true;
            ProductsOnLines_Band0.Columns["name_02"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            ProductsOnLines_Band0.Columns["name_02"].CellAppearance.TextHAlign = HAlign.Left;
            i = i + 1;
            ProductsOnLines_Band0.Columns["VareMrk"].Header.Caption = "Varemærke";
            ProductsOnLines_Band0.Columns["VareMrk"].Width = 100;
            ProductsOnLines_Band0.Columns["VareMrk"].Header.VisiblePosition = i;
            ProductsOnLines_Band0.Columns["VareMrk"].Hidden = true;
            ProductsOnLines_Band0.Columns["VareMrk"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            ProductsOnLines_Band0.Columns["VareMrk"].CellAppearance.TextHAlign = HAlign.Left;
            i = i + 1;
            ProductsOnLines_Band0.Columns["Barcode"].Header.Caption = "EAN Nr.";
            ProductsOnLines_Band0.Columns["Barcode"].Width = 100;
            ProductsOnLines_Band0.Columns["Barcode"].Header.VisiblePosition = i;
            ProductsOnLines_Band0.Columns["Barcode"].Hidden = false;
            ProductsOnLines_Band0.Columns["Barcode"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            ProductsOnLines_Band0.Columns["Barcode"].CellAppearance.TextHAlign = HAlign.Left;
            // Gruppe, VareType and LagerKode, like name_02 and VareMrk, start hidden but remain in
            // the chooser because they are in the list above.
            i = i + 1;
            ProductsOnLines_Band0.Columns["Gruppe"].Header.Caption = "Varegruppe";
            ProductsOnLines_Band0.Columns["Gruppe"].Width = 75;
            ProductsOnLines_Band0.Columns["Gruppe"].Header.VisiblePosition = i;
            ProductsOnLines_Band0.Columns["Gruppe"].Hidden = true;
            ProductsOnLines_Band0.Columns["Gruppe"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            ProductsOnLines_Band0.Columns["Gruppe"].CellAppearance.TextHAlign = HAlign.Left;
            i = i + 1;
            ProductsOnLines_Band0.Columns["VareType"].Header.Caption = "Produkttype";
            ProductsOnLines_Band0.Columns["VareType"].Width = 100;
            ProductsOnLines_Band0.Columns["VareType"].Header.VisiblePosition = i;
            ProductsOnLines_Band0.Columns["VareType"].Hidden = true;
            ProductsOnLines_Band0.Columns["VareType"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            ProductsOnLines_Band0.Columns["VareType"].CellAppearance.TextHAlign = HAlign.Left;

            i = i + 1;
            ProductsOnLines_Band0.Columns["LagerKode"].Header.Caption = "Lagerkode";
            ProductsOnLines_Band0.Columns["LagerKode"].Width = 100;
            ProductsOnLines_Band0.Columns["LagerKode"].Header.VisiblePosition = i;
            ProductsOnLines_Band0.Columns["LagerKode"].Hidden = true;
            ProductsOnLines_Band0.Columns["LagerKode"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            ProductsOnLines_Band0.Columns["LagerKode"].CellAppearance.TextHAlign = HAlign.Left;

            // Inventory is always shown; it and the price columns use
            // GlobalVar.use_decimals_format, and FormattedText makes the cells display that
            // formatted value.
            i = i + 1;
            ProductsOnLines_Band0.Columns["Inventory"].Header.Caption = "Beholdning";
            ProductsOnLines_Band0.Columns["Inventory"].Width = 100;
            ProductsOnLines_Band0.Columns["Inventory"].Header.VisiblePosition = i;
            ProductsOnLines_Band0.Columns["Inventory"].Hidden = false;
            ProductsOnLines_Band0.Columns["Inventory"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            ProductsOnLines_Band0.Columns["Inventory"].Format = GlobalVar.use_decimals_format;

            ProductsOnLines_Band0.Columns["Inventory"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            ProductsOnLines_Band0.Columns["Inventory"].CellAppearance.TextHAlign = HAlign.Left;

            // Each price column takes the next position only when its setting is on, so visible
            // positions stay contiguous: with cost off and list and sales on, list gets 11 and
            // sales 12; with all three on they get 11, 12 and 13.
            if (inventory_settings.show_product_cost_price_on_F5)
            {
                i = i + 1;
                ProductsOnLines_Band0.Columns["StdKost"].Header.Caption = "Kostpris";
                ProductsOnLines_Band0.Columns["StdKost"].Width = 100;
                ProductsOnLines_Band0.Columns["StdKost"].Header.VisiblePosition = i;
                ProductsOnLines_Band0.Columns["StdKost"].Hidden = false;
                ProductsOnLines_Band0.Columns["StdKost"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
                ProductsOnLines_Band0.Columns["StdKost"].Format = GlobalVar.use_decimals_format;

                ProductsOnLines_Band0.Columns["StdKost"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                ProductsOnLines_Band0.Columns["StdKost"].CellAppearance.TextHAlign = HAlign.Right;
                ProductsOnLines_Band0.Columns["StdKost"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }
            else
            {
                // With the setting off the column is both hidden and taken out of the chooser,
                // overriding the list above, so the user cannot bring the cost price back.
                ProductsOnLines_Band0.Columns["StdKost"].Hidden = true;
                ProductsOnLines_Band0.Columns["StdKost"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }

            // Same pattern for the list price held in StdKostDiscount; its position depends on
            // whether StdKost took one.
            if (inventory_settings.show_product_list_price_on_F5)
            {
                i = i + 1;
                ProductsOnLines_Band0.Columns["StdKostDiscount"].Header.Caption = "Listepris";
                ProductsOnLines_Band0.Columns["StdKostDiscount"].Width = 100;
                ProductsOnLines_Band0.Columns["StdKostDiscount"].Header.VisiblePosition = i;
                ProductsOnLines_Band0.Columns["StdKostDiscount"].Hidden = false;
                ProductsOnLines_Band0.Columns["StdKostDiscount"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
                ProductsOnLines_Band0.Columns["StdKostDiscount"].Format = GlobalVar.use_decimals_format;

                ProductsOnLines_Band0.Columns["StdKostDiscount"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                ProductsOnLines_Band0.Columns["StdKostDiscount"].CellAppearance.TextHAlign = HAlign.Right;
                ProductsOnLines_Band0.Columns["StdKostDiscount"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }
            else
            {
                ProductsOnLines_Band0.Columns["StdKostDiscount"].Hidden = true;
                ProductsOnLines_Band0.Columns["StdKostDiscount"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }


            // Sales price comes last, at 11, 12 or 13 depending on how many of the two earlier
            // price columns are shown.
            if (inventory_settings.show_product_sales_price_on_F5)
            {
                i = i + 1;
                ProductsOnLines_Band0.Columns["StdSalg"].Header.Caption = "Salgspris";
                ProductsOnLines_Band0.Columns["StdSalg"].Width = 100;
                ProductsOnLines_Band0.Columns["StdSalg"].Header.VisiblePosition = i;
                ProductsOnLines_Band0.Columns["StdSalg"].Hidden = false;
                ProductsOnLines_Band0.Columns["StdSalg"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
                ProductsOnLines_Band0.Columns["StdSalg"].Format = GlobalVar.use_decimals_format;

                ProductsOnLines_Band0.Columns["StdSalg"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                ProductsOnLines_Band0.Columns["StdSalg"].CellAppearance.TextHAlign = HAlign.Right;
                ProductsOnLines_Band0.Columns["StdSalg"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }
            else
            {
                ProductsOnLines_Band0.Columns["StdSalg"].Hidden = true;
                ProductsOnLines_Band0.Columns["StdSalg"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }


            // Row selectors, single row selection and row-select on click together make a click
            // pick a whole row rather than enter a cell.
            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;



            // Headers are not fixed, so every column scrolls horizontally with the rest.
            e.Layout.UseFixedHeaders = false;

            // Runs after all column settings above; the CbProductsOnLines control is passed
            // directly rather than e.Layout, together with the two key strings.
            Landaro.Functions.ultragrid.sel_displaylayout(CbProductsOnLines, "gridValgFrom", "search_form_products");

            
            // Set last, after sel_displaylayout returns, so no filter row is offered in this grid
            // despite the StartsWith defaults above.
            e.Layout.Override.AllowRowFiltering = DefaultableBoolean.False;

        }


        private void CbxUseCalcLineProfit_CheckedChanged(object sender, EventArgs e)
        {

            // The UpdateLines group is looked up by key each time the box changes.
            UltraExplorerBarGroup UpdatleLinesGroup = local_menu.Groups["UpdateLines"];
            UltraExplorerBarItem updLinePrices = new UltraExplorerBarItem("upd_line_prices");

            // Checked and unchecked each set all three values explicitly, so toggling back always
            // restores the menu item, its separator and the UpdateLines group.
            if (CbxUseCalcLineProfit.Checked)
            {
                context_menu_lines.Items["change_value_on_field"].Visible = false;
                context_menu_lines.Items["Separator2"].Visible = false;

                UpdatleLinesGroup.Enabled = false;
            }
            else
            {
                context_menu_lines.Items["change_value_on_field"].Visible = true;
                context_menu_lines.Items["Separator2"].Visible = true;

                UpdatleLinesGroup.Enabled = true;
            }
        }

        /// <summary>
        /// Only F5 reacts, and only when the box has focus and is not read-only.
        /// </summary>
        private void TbxProductSurchargeProduct_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.F5)
            {
                // Return_val starts empty and reaches the box only on the OK path below.
                string Return_val = "";
                if (TbxProductSurchargeProduct.Focused && TbxProductSurchargeProduct.ReadOnly == false)
                {

                    // _runWaitForm is a form-level field shared with the service surcharge
                    // handler; a new wait form is created on each F5 and disposed before the
                    // search dialog opens.
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Indlæser.. [ Vare ]..", 500);

                    using (db_conn conn = new db_conn())
                    {
                        // GetStaticProductsList(true) finishes while the wait form is up and
                        // before the search opens; the db_conn around it is disposed when the
                        // block ends.
                        Landaro.Utilities.ProductTools.GetStaticProductsList(true);
                    }

                    _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    DialogResult my_res = DialogResult.None;

                    // The box's current text is the starting search term; my_res is passed by ref
                    // and reports whether the dialog was confirmed.
                    Return_val = Landaro.Functions.F5_search.search_of_products(TbxProductSurchargeProduct.Text, ref my_res, this.Name);

                    // Only an OK result writes back, and then whatever string came back, empty
                    // included, replaces the text; any other result leaves the box untouched.
                    if (my_res == DialogResult.OK)
                    {
                        if (Return_val != "")
                        {
                            Return_val = Return_val;
                        }


                        TbxProductSurchargeProduct.Text = Return_val;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the product surcharge handler step for step, but reads and writes the service
        /// surcharge box.
        /// </summary>
        private void TbxServiceSurchargeProduct_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.F5)
            {
                string Return_val = "";
                if (TbxServiceSurchargeProduct.Focused && TbxServiceSurchargeProduct.ReadOnly == false)
                {

                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Indlæser.. [ Vare ]..", 500);

                    using (db_conn conn = new db_conn())
                    {
                        Landaro.Utilities.ProductTools.GetStaticProductsList(true);
                    }

                    _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    DialogResult my_res = DialogResult.None;

                    Return_val = Landaro.Functions.F5_search.search_of_products(TbxServiceSurchargeProduct.Text, ref my_res, this.Name);

                    if (my_res == DialogResult.OK)
                    {
                        if (Return_val != "")
                        {
                            Return_val = Return_val;
                        }


                        TbxServiceSurchargeProduct.Text = Return_val;
                    }
                }
            }
        }

        private void BtnProductSurchargeText_Click(object sender, EventArgs e)
        {
            // The dialog receives the current text and its return value replaces it; then focus
            // returns and Select(0, 0) puts the caret at the start with nothing selected.
            TbxProductSurchargeText.Text = Landaro.Functions.@global.longtext_dialog_popup(TbxProductSurchargeText.Text);
            TbxProductSurchargeText.Refresh();
            TbxProductSurchargeText.Focus();
            TbxProductSurchargeText.Select(0, 0);
        }

        private void BtnServiceSurchargeText_Click(object sender, EventArgs e)
        {
            // Same flow for the service surcharge text box.
            TbxServiceSurchargeText.Text = Landaro.Functions.@global.longtext_dialog_popup(TbxServiceSurchargeText.Text);
            TbxServiceSurchargeText.Refresh();
            TbxServiceSurchargeText.Focus();
            TbxServiceSurchargeText.Select(0, 0);
        }
     
        /// <summary>
        /// Hides every column of band 0, then shows only PrisKode at position 1 and Beskrivelse at
        /// position 2.
        /// </summary>
        private void CbPrisKode_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;

            // These overrides go through the cbPrisKode control's DisplayLayout, while the columns
            // and the selection settings at the end go through e.Layout.
            cbPrisKode.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbPrisKode.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            cbPrisKode.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand CbPrisKode_Band0 = e.Layout.Bands[0];

            for (int x = 0; x <= CbPrisKode_Band0.Columns.Count - 1; x++)
            {
                CbPrisKode_Band0.Columns[x].Hidden = true;

            }

            i = i + 1;
            CbPrisKode_Band0.Columns["PrisKode"].Header.Caption = "Priskode";
            CbPrisKode_Band0.Columns["PrisKode"].Width = 100;
            CbPrisKode_Band0.Columns["PrisKode"].Header.VisiblePosition = i;
            CbPrisKode_Band0.Columns["PrisKode"].Hidden = false;
            CbPrisKode_Band0.Columns["PrisKode"].CellAppearance.TextHAlign = HAlign.Left;
            i = i + 1;
            CbPrisKode_Band0.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
            CbPrisKode_Band0.Columns["Beskrivelse"].Width = 200;
            CbPrisKode_Band0.Columns["Beskrivelse"].Header.VisiblePosition = i;
            CbPrisKode_Band0.Columns["Beskrivelse"].Hidden = false;
            CbPrisKode_Band0.Columns["Beskrivelse"].CellAppearance.TextHAlign = HAlign.Left;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }

        /// <summary>
        /// Same hide-all-then-show pattern: name at position 1 and description at position 2.
        /// </summary>
        private void CbTimeEntry_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;

            CbTimeEntry.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            CbTimeEntry.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            CbTimeEntry.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand CbTimeEntry_Band0 = e.Layout.Bands[0];

            for (int x = 0; x <= CbTimeEntry_Band0.Columns.Count - 1; x++)
            {
                CbTimeEntry_Band0.Columns[x].Hidden = true;

            }

            i = i + 1;
            CbTimeEntry_Band0.Columns["name"].Header.Caption = "Navn";
            CbTimeEntry_Band0.Columns["name"].Width = 150;
            CbTimeEntry_Band0.Columns["name"].Header.VisiblePosition = i;
            CbTimeEntry_Band0.Columns["name"].Hidden = false;
            // Both visible columns show a descending sort indicator.
            CbTimeEntry_Band0.Columns["name"].SortIndicator = SortIndicator.Descending;
            CbTimeEntry_Band0.Columns["name"].CellAppearance.TextHAlign = HAlign.Left;
            // Disabled activation means these cells cannot be activated or edited, so clicking
            // them only selects the row.
            CbTimeEntry_Band0.Columns["name"].CellActivation = Activation.Disabled;

            i = i + 1;
            CbTimeEntry_Band0.Columns["description"].Header.Caption = "Beskrivelse";
            CbTimeEntry_Band0.Columns["description"].Width = 75;
            CbTimeEntry_Band0.Columns["description"].Header.VisiblePosition = i;
            // PlainText overrides, for this column only, the FormattedText set for the whole
            // layout above.
            CbTimeEntry_Band0.Columns["description"].CellDisplayStyle = CellDisplayStyle.PlainText;
            CbTimeEntry_Band0.Columns["description"].Hidden = false;
            CbTimeEntry_Band0.Columns["description"].SortIndicator = SortIndicator.Descending;
            CbTimeEntry_Band0.Columns["description"].CellAppearance.TextHAlign = HAlign.Left;
            CbTimeEntry_Band0.Columns["description"].CellActivation = Activation.Disabled;


            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Same pattern for the payment list: Nr at position 1, and Tekst at position 2 with the
        /// caption Beskrivelse.
        /// </summary>
        private void CbBetaling_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;

            cbBetaling.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbBetaling.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            cbBetaling.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand CbBetaling_Band0 = e.Layout.Bands[0];

            for (int x = 0; x <= CbBetaling_Band0.Columns.Count - 1; x++)
            {
                CbBetaling_Band0.Columns[x].Hidden = true;

            }

            i = i + 1;
            CbBetaling_Band0.Columns["Nr"].Header.Caption = "Nr.";
            CbBetaling_Band0.Columns["Nr"].Width = 50;
            CbBetaling_Band0.Columns["Nr"].Header.VisiblePosition = i;
            CbBetaling_Band0.Columns["Nr"].Hidden = false;
            CbBetaling_Band0.Columns["Nr"].CellAppearance.TextHAlign = HAlign.Left;
            i = i + 1;
            CbBetaling_Band0.Columns["Tekst"].Header.Caption = "Beskrivelse";
            CbBetaling_Band0.Columns["Tekst"].Width = 200;
            CbBetaling_Band0.Columns["Tekst"].Header.VisiblePosition = i;
            CbBetaling_Band0.Columns["Tekst"].Hidden = false;
            CbBetaling_Band0.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Left;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }

        /// <summary>
        /// Opens a contacts window for the customer in CurrentWo_TmpHeader.FakKundeNr as an MDI
        /// child of GlobalVar.MainForm; the Manual start position lets Top and Left of 0 place it
        /// at the top-left corner. Show is modeless and a new instance is built each time, so every
        /// click opens another window.
        /// </summary>
        private void UltraButton3_Click(object sender, EventArgs e)
        {
            CRMContactsMini CRM = new CRMContactsMini
            {
                Text = "Kontakter",
                AccountNo = CurrentWo_TmpHeader.FakKundeNr,
                CrmContactTypes = CrmTypes.Customer,
                MdiParent = Landaro.Utilities.GlobalVar.MainForm,
                StartPosition = FormStartPosition.Manual,
                Top = 0,
                Left = 0
            };
            CRM.Show();
        }

        private void UltraToolbarsManager1_BeforeShortcutKeyProcessed(object sender, BeforeShortcutKeyProcessedEventArgs e)
        {
            // Only the "search" tool is considered; every other shortcut passes through unchanged.
            if (e.Tool.Key == "search")
            {

                // _current_cell is a form field and is overwritten here even when the checks below
                // fail, so it may end up null.
                _current_cell = GridLines.ActiveCell;
                if (GridLines.ContainsFocus && GridLines.ActiveRow != null && _current_cell != null)
                {
                    // For these five line columns the toolbar shortcut is cancelled, so that
                    // keystroke does not trigger the search tool while such a cell is active.
                    if (_current_cell.Column.Key == "VareNr" || _current_cell.Column.Key == "Betegnelse" || _current_cell.Column.Key == "Lokation" || _current_cell.Column.Key == "LinieType" || _current_cell.Column.Key == "Dim")
                    {
                        e.Cancel = true;
                    }
                }

            }
        }

        /// <summary>
        /// The "open_purchase_order" item and Separator7 are hidden when the line has no KO origin
        /// or no CameFromNo; otherwise their visibility depends on whether a linked Documents row
        /// exists for the purchase voucher.
        /// </summary>
        private void Context_menu_lines_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(CurrentWo_TmpLine.came_from) && CurrentWo_TmpLine.came_from.StartsWith("KO") && !string.IsNullOrEmpty(CurrentWo_TmpLine.CameFromNo))
            {
                // The context is disposed when the block ends; ChangeConnStr supplies its
                // connection string.
                using (LandaroPurchaseOrdersEntities osql1 = new LandaroPurchaseOrdersEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroPurchaseOrdersEntities")))
                {
                    int PurchaseAnnexNo;
                    // show_context stays false unless a matching Documents row is found.
                    bool show_context = false;
                    int FromModule = 2;
                    // A CameFromNo that does not parse leaves PurchaseAnnexNo at 0, and zero or
                    // below skips every lookup, so the items keep whatever visibility they had.
                    // Example: "12ab" gives 0 and nothing changes; "345" looks up voucher 345.
                    int.TryParse(Convert.ToString(CurrentWo_TmpLine.CameFromNo), out PurchaseAnnexNo);
                    if (PurchaseAnnexNo > 0)
                    {
                        // The temporary purchase table is tried first; only when it has no row for
                        // this company and voucher does the code fall back to PurchTable.
                        PurchTable_TMP PurchaseHeader_TMP = osql1.PurchTable_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == PurchaseAnnexNo).FirstOrDefault();
                        if (PurchaseHeader_TMP != null)
                        {

                            // The table the header came from decides the submodule matched against
                            // Documents: 1 for a PurchTable_TMP row, 7 for a PurchTable row, with
                            // FromModule 2 in both cases.
                            int FromSubModule = 1;
                            string AnnexNo = Convert.ToString(PurchaseHeader_TMP.BilagsNr);
                            // FromLinkId is compared as text, so the voucher number is turned into
                            // a string before the query; KontoNr must equal the header's
                            // FakKundeNr.
                            show_context = osql1.Documents.Where(w => w.Company == GlobalVar.ActiveId && w.KontoNr == PurchaseHeader_TMP.FakKundeNr && w.FromModule == FromModule && w.FromSubModule == FromSubModule && w.FromLinkId == AnnexNo).Any();

                            // Visibility changes only while developer_settings.Setting00012 is on;
                            // with it off, the items stay as they were when the menu last opened.
                            if (developer_settings.Setting00012)
                            {
                                if (show_context)
                                {
                                    context_menu_lines.Items["open_purchase_order"].Visible = true;
                                    context_menu_lines.Items["Separator7"].Visible = true;
                                }
                                else
                                {
                                    context_menu_lines.Items["open_purchase_order"].Visible = false;
                                    context_menu_lines.Items["Separator7"].Visible = false;
                                }
                            }
                        }
                        else
                        {
                            // Same check against PurchTable; if neither table holds the voucher,
                            // visibility is left as it was.
                            PurchTable PurchaseHeader = osql1.PurchTable.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == PurchaseAnnexNo).FirstOrDefault();
                            if (PurchaseHeader != null)
                            {

                                int FromSubModule = 7;
                                string AnnexNo = Convert.ToString(PurchaseHeader.BilagsNr);
                                show_context = osql1.Documents.Where(w => w.Company == GlobalVar.ActiveId && w.KontoNr == PurchaseHeader.FakKundeNr && w.FromModule == FromModule && w.FromSubModule == FromSubModule && w.FromLinkId == AnnexNo).Any();

                                if (developer_settings.Setting00012)
                                {
                                    if (show_context)
                                    {
                                        context_menu_lines.Items["open_purchase_order"].Visible = true;
                                        context_menu_lines.Items["Separator7"].Visible = true;
                                    }
                                    else
                                    {
                                        context_menu_lines.Items["open_purchase_order"].Visible = false;
                                        context_menu_lines.Items["Separator7"].Visible = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            else
            {
                // Lines without the KO prefix or without a CameFromNo always get the item and its
                // separator hidden.
                context_menu_lines.Items["open_purchase_order"].Visible = false;
                context_menu_lines.Items["Separator7"].Visible = false;
            }
        }



        /// <summary>
        /// Delegates to AddNewAppointment; sender and event arguments are not used.
        /// </summary>
        private void BtnAppointment_Click(object sender, EventArgs e)
        {
            AddNewAppointment();
        }

    }
}
