/*
 * Sets up the grids and dropdown lists of a work-order form and handles several of its controls.
 * Each InitializeLayout handler first hides every column of band 0. It then reveals a chosen set
 * of columns in a fixed order, with captions, widths and alignment. The two F5 key handlers reload
 * the product list under a wait form, open a product search and write the chosen number back. The
 * text buttons round-trip a textbox through a long-text dialog. The line context menu and the
 * toolbar shortcut handler read the current line and the active grid cell, and set state on
 * context_menu_lines and _current_cell.
 */
using Landaro.ThirdParty;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Landaro.Functions;
using Landaro.Parameters;
using System;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Landaro.Reports;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Utilities.EF;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinPrintPreviewDialog;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinExplorerBar;


using ToolLib;

using static Landaro.Utilities.Version_info;
using GlobalFormLib;
using Landaro.Best_unit_prices;


namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        private void ProductsOnLines_InitializeLayout(InitializeLayoutEventArgs e)
        {
            // Running display position; each configured column takes the next number. VareNr gets
            // 1, QuickNr 2, Navn 3, name_02 4, VareMrk 5, Barcode 6, Gruppe 7, VareType 8,
            // LagerKode 9 and Inventory 10. The price columns then take 11 onward only when they
            // are shown.
            int vis_pos = 0;

            UltraGridBand backOrderLinesGridBand = e.Layout.Bands[0];

            // Keys listed here are removed from the column chooser in the loop below. The three
            // price columns are reset again further down, depending on inventory_settings.
            string[] GridColumnListBlockDuplicates = { "Inventory"
                                                       ,"StdKost"
                                                       , "StdKostDiscount"
                                                       ,"StdSalg"
                                                       ,"name_02"                                                       
                                                       ,"Gruppe"
                                                       ,"VareType"
                                                       ,"LagerKode"
                                                       ,"VareMrk" };
            // Every column starts hidden and available in the column chooser, so only columns
            // revealed below appear. Any column the data source adds beyond the named keys stays
            // hidden but can still be picked by the user.
            for (int i = 0; i <= backOrderLinesGridBand.Columns.Count - 1; i++)
            {

                backOrderLinesGridBand.Columns[i].Hidden = true;

                GridFilter.@default = backOrderLinesGridBand.Columns[i];

                backOrderLinesGridBand.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

                // The method group binds to string.Equals(string), an ordinal, case-sensitive
                // match. "VareMrk" is excluded, but a key spelled "varemrk" would not be.
                if (GridColumnListBlockDuplicates.Any(backOrderLinesGridBand.Columns[i].Key.Equals))
                {
                    backOrderLinesGridBand.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                }

            };

            vis_pos++;
            // The lookups by key expect the data source to supply every column named from here on.
            backOrderLinesGridBand.Columns["VareNr"].Header.Caption = "Vare Nr";
            backOrderLinesGridBand.Columns["VareNr"].Width = 150;
            backOrderLinesGridBand.Columns["VareNr"].Header.VisiblePosition = vis_pos;
            backOrderLinesGridBand.Columns["VareNr"].Hidden = false;
            backOrderLinesGridBand.Columns["VareNr"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            backOrderLinesGridBand.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
           

            vis_pos++;
            backOrderLinesGridBand.Columns["QuickNr"].Header.Caption = "Quick Nr.";
            backOrderLinesGridBand.Columns["QuickNr"].Width = 100;
            backOrderLinesGridBand.Columns["QuickNr"].Header.VisiblePosition = vis_pos;
            backOrderLinesGridBand.Columns["QuickNr"].Hidden = false;
            backOrderLinesGridBand.Columns["QuickNr"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            backOrderLinesGridBand.Columns["QuickNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            vis_pos++;
            backOrderLinesGridBand.Columns["Navn"].Header.Caption = "Navn";
            backOrderLinesGridBand.Columns["Navn"].Width = 200;
            backOrderLinesGridBand.Columns["Navn"].Header.VisiblePosition = vis_pos;
            backOrderLinesGridBand.Columns["Navn"].Hidden = false;
            backOrderLinesGridBand.Columns["Navn"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            backOrderLinesGridBand.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            vis_pos++;
            // name_02 still consumes slot 4 even though it is hidden. Because the loop also
            // removed it from the chooser, it stays out of view under this layout.
            backOrderLinesGridBand.Columns["name_02"].Header.Caption = "Navn (sekundær)";
            backOrderLinesGridBand.Columns["name_02"].Width = 200;
            backOrderLinesGridBand.Columns["name_02"].Header.VisiblePosition = vis_pos;
            backOrderLinesGridBand.Columns["name_02"].Hidden = true;
            backOrderLinesGridBand.Columns["name_02"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            backOrderLinesGridBand.Columns["name_02"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            vis_pos++;
            backOrderLinesGridBand.Columns["VareMrk"].Header.Caption = "Varemærke";
            backOrderLinesGridBand.Columns["VareMrk"].Width = 100;
            backOrderLinesGridBand.Columns["VareMrk"].Header.VisiblePosition = vis_pos;
            backOrderLinesGridBand.Columns["VareMrk"].Hidden = true;
            backOrderLinesGridBand.Columns["VareMrk"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            backOrderLinesGridBand.Columns["VareMrk"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            vis_pos++;
            backOrderLinesGridBand.Columns["Barcode"].Header.Caption = "EAN Nr.";
            backOrderLinesGridBand.Columns["Barcode"].Width = 100;
            backOrderLinesGridBand.Columns["Barcode"].Header.VisiblePosition = vis_pos;
            backOrderLinesGridBand.Columns["Barcode"].Hidden = false;
            backOrderLinesGridBand.Columns["Barcode"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            backOrderLinesGridBand.Columns["Barcode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            vis_pos++;
            // Gruppe, VareType and LagerKode are positioned but hidden. They are also in the
            // blocked list, so, like VareMrk, the user cannot bring them in through the chooser.
            backOrderLinesGridBand.Columns["Gruppe"].Header.Caption = "Varegruppe";
            backOrderLinesGridBand.Columns["Gruppe"].Width = 75;
            backOrderLinesGridBand.Columns["Gruppe"].Header.VisiblePosition = vis_pos;
            backOrderLinesGridBand.Columns["Gruppe"].Hidden = true;
            backOrderLinesGridBand.Columns["Gruppe"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            backOrderLinesGridBand.Columns["Gruppe"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            vis_pos++;
            backOrderLinesGridBand.Columns["VareType"].Header.Caption = "Produkttype";
            backOrderLinesGridBand.Columns["VareType"].Width = 100;
            backOrderLinesGridBand.Columns["VareType"].Header.VisiblePosition = vis_pos;
            backOrderLinesGridBand.Columns["VareType"].Hidden = true;
            backOrderLinesGridBand.Columns["VareType"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            backOrderLinesGridBand.Columns["VareType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            vis_pos++;
            backOrderLinesGridBand.Columns["LagerKode"].Header.Caption = "Lagerkode";
            backOrderLinesGridBand.Columns["LagerKode"].Width = 100;
            backOrderLinesGridBand.Columns["LagerKode"].Header.VisiblePosition = vis_pos;
            backOrderLinesGridBand.Columns["LagerKode"].Hidden = true;
            backOrderLinesGridBand.Columns["LagerKode"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            backOrderLinesGridBand.Columns["LagerKode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            vis_pos++;
            // Inventory is shown even though it is in the blocked list. It therefore appears but
            // cannot be toggled through the column chooser.
            backOrderLinesGridBand.Columns["Inventory"].Header.Caption = "Beholdning";
            backOrderLinesGridBand.Columns["Inventory"].Width = 100;
            backOrderLinesGridBand.Columns["Inventory"].Header.VisiblePosition = vis_pos;
            backOrderLinesGridBand.Columns["Inventory"].Hidden = false;
            backOrderLinesGridBand.Columns["Inventory"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            // Formatting with GlobalVar.use_decimals_format only takes effect because
            // CellDisplayStyle is FormattedText. The value stays left-aligned, unlike the
            // right-aligned price columns below.
            backOrderLinesGridBand.Columns["Inventory"].Format = GlobalVar.use_decimals_format;
            backOrderLinesGridBand.Columns["Inventory"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            backOrderLinesGridBand.Columns["Inventory"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // vis_pos advances only for price columns that are shown, so visible prices pack
            // directly after Inventory. For example, with cost off and list and sales on,
            // Listepris gets 11 and Salgspris 12.
            if (inventory_settings.show_product_cost_price_on_F5)
            {
                vis_pos++;
                backOrderLinesGridBand.Columns["StdKost"].Header.Caption = "Kostpris";
                backOrderLinesGridBand.Columns["StdKost"].Width = 100;
                backOrderLinesGridBand.Columns["StdKost"].Header.VisiblePosition = vis_pos;
                backOrderLinesGridBand.Columns["StdKost"].Hidden = false;
                backOrderLinesGridBand.Columns["StdKost"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                backOrderLinesGridBand.Columns["StdKost"].Format = GlobalVar.use_decimals_format;
                backOrderLinesGridBand.Columns["StdKost"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                backOrderLinesGridBand.Columns["StdKost"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                // A shown price column is taken out of the chooser, so the user cannot hide it
                // there. In the else branch a hidden one is put back into the chooser, which
                // overrides the blocked-list setting from the loop.
                backOrderLinesGridBand.Columns["StdKost"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }
            else
            {
                backOrderLinesGridBand.Columns["StdKost"].Hidden = true;
                backOrderLinesGridBand.Columns["StdKost"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            if (inventory_settings.show_product_list_price_on_F5)
            {
                vis_pos++;
                backOrderLinesGridBand.Columns["StdKostDiscount"].Header.Caption = "Listepris";
                backOrderLinesGridBand.Columns["StdKostDiscount"].Width = 100;
                backOrderLinesGridBand.Columns["StdKostDiscount"].Header.VisiblePosition = vis_pos;
                backOrderLinesGridBand.Columns["StdKostDiscount"].Hidden = false;
                backOrderLinesGridBand.Columns["StdKostDiscount"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                backOrderLinesGridBand.Columns["StdKostDiscount"].Format = GlobalVar.use_decimals_format;
                backOrderLinesGridBand.Columns["StdKostDiscount"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                backOrderLinesGridBand.Columns["StdKostDiscount"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                backOrderLinesGridBand.Columns["StdKostDiscount"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }
            else
            {
                backOrderLinesGridBand.Columns["StdKostDiscount"].Hidden = true;
                backOrderLinesGridBand.Columns["StdKostDiscount"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            if (inventory_settings.show_product_sales_price_on_F5)
            {
                vis_pos++;
                backOrderLinesGridBand.Columns["StdSalg"].Header.Caption = "Salgspris";
                backOrderLinesGridBand.Columns["StdSalg"].Width = 100;
                backOrderLinesGridBand.Columns["StdSalg"].Header.VisiblePosition = vis_pos;
                backOrderLinesGridBand.Columns["StdSalg"].Hidden = false;
                backOrderLinesGridBand.Columns["StdSalg"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                backOrderLinesGridBand.Columns["StdSalg"].Format = GlobalVar.use_decimals_format;
                backOrderLinesGridBand.Columns["StdSalg"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                backOrderLinesGridBand.Columns["StdSalg"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                backOrderLinesGridBand.Columns["StdSalg"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }
            else
            {
                backOrderLinesGridBand.Columns["StdSalg"].Hidden = true;
                backOrderLinesGridBand.Columns["StdSalg"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            // These overrides apply to the whole layout. They show row selectors, allow only one
            // selected row, and make a click on any cell select its entire row.
            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.UseFixedHeaders = false;

            // lav grid filter
            ultragrid.sel_displaylayout(CbProductsOnLines, "gridValgFrom", "search_form_products");
            // This is set after the sel_displaylayout call, so it is the row-filtering value this
            // method leaves in place.
            e.Layout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
        }

        private void CbxUseCalcLineProfit_CheckedChanged(object sender, EventArgs e)
        {
            // The UpdateLines group is looked up by key and toggled together with the context-menu
            // items below.
            var menu_group = local_menu.Groups["UpdateLines"];
            var itm_profit = new UltraExplorerBarItem("upd_line_prices");

            // Checking the box hides the change-value item and the separator beside it, and
            // disables the whole UpdateLines group. Unchecking restores all three. The item and
            // separator are always switched together, so the separator never stands alone.
            if(CbxUseCalcLineProfit.Checked)
            {
                context_menu_lines.Items["change_value_on_field"].Visible = false;
                context_menu_lines.Items["Separator2"].Visible = false;

                menu_group.Enabled = false;
            }
            else
            {
                context_menu_lines.Items["change_value_on_field"].Visible = true;
                context_menu_lines.Items["Separator2"].Visible = true;

                menu_group.Enabled = true;
            }


           
        }

       

        private void TbxProductSurchargeProduct_KeyDown(object sender, KeyEventArgs e)
        {
            // Only F5 is handled; every other key passes through untouched.
            if (e.KeyCode == Keys.F5)
            {
                string product_value = "";

                // Only fires when the textbox has focus and is editable, so a read-only field
                // never opens the search.
                if (TbxProductSurchargeProduct.Focused && !TbxProductSurchargeProduct.ReadOnly)
                {
                    // The wait form covers the product-list reload. It is stored in the shared
                    // _runWaitForm field and disposed once loading finishes.
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Indlæser.. [ Vare ]..", 500);

                    // The db_conn instance is disposed when the using block ends, including when
                    // the reload throws.
                    using (db_conn base_connectinon = new db_conn())
                    {
                        ProductTools.GetStaticProductsList(true);
                    }
                    _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    // The local shares the type's name. It starts as None and is filled in through
                    // the ref parameter by the search.
                    DialogResult DialogResult = DialogResult.None;
                    string retVal = F5_search.search_of_products(TbxProductSurchargeProduct.Text, ref DialogResult, this.Name);

                    // The textbox is only written when the search returns OK. On OK with an empty
                    // result, product_value stays "" and the field is cleared. On any other result
                    // the existing text is kept.
                    if (DialogResult == DialogResult.OK)
                    {
                        if (retVal != "")
                        {
                            product_value = retVal;
                        }

                        TbxProductSurchargeProduct.Text = product_value;

                    }
                }
            }
        }

        private void TbxServiceSurchargeProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                string product_value = "";

                // This mirrors the product-surcharge handler, but for the service-surcharge
                // textbox. It follows the same focus/read-only gate, reload, search and OK-only
                // write-back.
                if (TbxServiceSurchargeProduct.Focused && !TbxServiceSurchargeProduct.ReadOnly)
                {
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Indlæser.. [ Vare ]..", 500);

                    using (db_conn base_connectinon = new db_conn())
                    {
                        ProductTools.GetStaticProductsList(true);
                    }
                    _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    DialogResult DialogResult = DialogResult.None;
                    string retVal = F5_search.search_of_products(TbxServiceSurchargeProduct.Text, ref DialogResult, this.Name);

                    // As above, OK with an empty result clears the service textbox; any other
                    // dialog result leaves it unchanged.
                    if (DialogResult == DialogResult.OK)
                    {
                        if (retVal != "")
                        {
                            product_value = retVal;
                        }

                        TbxServiceSurchargeProduct.Text = product_value;

                    }
                }
            }
        }

        private void BtnProductSurchargeText_Click(object sender, EventArgs e)
        {
            // Dialog 
            TbxProductSurchargeText.Text = global.longtext_dialog_popup(TbxProductSurchargeText.Text);
            // The control is repainted right after its text is replaced by the dialog result.
            TbxProductSurchargeText.Refresh();

            TbxProductSurchargeText.Focus();
            // Focus is set first, then Select(0, 0) puts the caret at the start with nothing
            // selected. This keeps the new long text from appearing fully highlighted.
            TbxProductSurchargeText.Select(0, 0);
        }

        private void BtnServiceSurchargeText_Click(object sender, EventArgs e)
        {
            // Dialog 
            TbxServiceSurchargeText.Text = global.longtext_dialog_popup(TbxServiceSurchargeText.Text);
            // The service text follows the same pattern: repaint, then focus with the caret at
            // position 0 and no selection.
            TbxServiceSurchargeText.Refresh();

            TbxServiceSurchargeText.Focus();
            TbxServiceSurchargeText.Select(0, 0);
        }
      

        private void CbPrisKode_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            // Visible columns are numbered from 1: PrisKode 1, Beskrivelse 2.
            int vis_pos = 0;

            cbPrisKode.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbPrisKode.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            cbPrisKode.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand Band0 = e.Layout.Bands[0];

            // All columns are hidden first, so only the two revealed below appear in the
            // price-code dropdown.
            for (int i = 0; i <= Band0.Columns.Count - 1; i++)
            {
                Band0.Columns[i].Hidden = true;
            }

            vis_pos++;
            Band0.Columns["PrisKode"].Header.Caption = "Priskode";
            Band0.Columns["PrisKode"].Width = 100;
            Band0.Columns["PrisKode"].Header.VisiblePosition = vis_pos;
            Band0.Columns["PrisKode"].Hidden = false;
            Band0.Columns["PrisKode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            vis_pos++;
            Band0.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
            Band0.Columns["Beskrivelse"].Width = 200;
            Band0.Columns["Beskrivelse"].Header.VisiblePosition = vis_pos;
            Band0.Columns["Beskrivelse"].Hidden = false;
            Band0.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // With single row selection and row-select on click, choosing any cell picks the whole
            // price-code row.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }

        private void CbTimeEntry_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Visible columns are numbered from 1: name 1, description 2.
            int vis_pos = 0;

            CbTimeEntry.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            CbTimeEntry.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            CbTimeEntry.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand Band0 = e.Layout.Bands[0];

            // All columns are hidden first; only name and description are shown in the time-entry
            // dropdown.
            for (int i = 0; i <= Band0.Columns.Count - 1; i++)
            {
                Band0.Columns[i].Hidden = true;
            }

            vis_pos++;
            Band0.Columns["name"].Header.Caption = "Navn";
            Band0.Columns["name"].Width = 150;
            Band0.Columns["name"].Header.VisiblePosition = vis_pos;
            Band0.Columns["name"].Hidden = false;
            // Sort indicators are disabled and cells are NoEdit, so the list keeps its source
            // order and cannot be edited in place.
            Band0.Columns["name"].SortIndicator = SortIndicator.Disabled;
            Band0.Columns["name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            Band0.Columns["name"].CellActivation = Activation.NoEdit;

            vis_pos++;
            Band0.Columns["description"].Header.Caption = "Beskrivelse";
            Band0.Columns["description"].Width = 75;
            Band0.Columns["description"].Header.VisiblePosition = vis_pos;
            // description overrides the layout-wide FormattedText with PlainText, so its value is
            // shown as plain text.
            Band0.Columns["description"].CellDisplayStyle = CellDisplayStyle.PlainText;
            Band0.Columns["description"].Hidden = false;
            Band0.Columns["description"].SortIndicator = SortIndicator.Disabled;
            Band0.Columns["description"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            Band0.Columns["description"].CellActivation = Activation.NoEdit;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
        private void CbBetaling_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            // Visible columns are numbered from 1: Nr 1, Tekst 2.
            int vis_pos = 0;

            cbBetaling.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbBetaling.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            cbBetaling.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand Band0 = e.Layout.Bands[0];

            // All columns are hidden first; only Nr and Tekst are shown in the payment dropdown.
            for (int i = 0; i <= Band0.Columns.Count - 1; i++)
            {
                Band0.Columns[i].Hidden = true;
            }

            vis_pos++;
            Band0.Columns["Nr"].Header.Caption = "Nr.";
            Band0.Columns["Nr"].Width = 50;
            Band0.Columns["Nr"].Header.VisiblePosition = vis_pos;
            Band0.Columns["Nr"].Hidden = false;
            Band0.Columns["Nr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            vis_pos++;
            Band0.Columns["Tekst"].Header.Caption = "Beskrivelse";
            Band0.Columns["Tekst"].Width = 200;
            Band0.Columns["Tekst"].Header.VisiblePosition = vis_pos;
            Band0.Columns["Tekst"].Hidden = false;
            Band0.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        private void UltraButton3_Click(object sender, EventArgs e)
        {
            // Each click creates a new, non-modal contacts window as an MDI child of the main
            // form. It is pinned at the top-left and filtered to the current header's FakKundeNr
            // as a customer account.
            CRMContactsMini frm = new CRMContactsMini
            {
                Text = "Kontakter",
                AccountNo = CurrentWo_TmpHeader.FakKundeNr,
                CrmContactTypes = CrmTypes.Customer,
                MdiParent = GlobalVar.MainForm,
                StartPosition = FormStartPosition.Manual,
                Top = 0,
                Left = 0
            };

            frm.Show();
        }

        private void UltraToolbarsManager1_BeforeShortcutKeyProcessed(object sender, Infragistics.Win.UltraWinToolbars.BeforeShortcutKeyProcessedEventArgs e)
        {
            // Only the toolbar tool keyed "search" is inspected; other shortcuts are processed
            // normally.
            if (e.Tool.Key == "search")
            {
                // The active cell is stored in the shared _current_cell field on every "search"
                // shortcut, even when the shortcut is not cancelled.
                _current_cell = GridLines.ActiveCell;

                // All three conditions must hold: the lines grid has focus, it has an active row,
                // and it has an active cell. Otherwise the shortcut runs as usual.
                if (GridLines.ContainsFocus && GridLines.ActiveRow != null && _current_cell != null)
                {
                    // For these five line columns the shortcut is cancelled, so the toolbar does
                    // not process it while such a cell is active.
                    if (_current_cell.Column.Key == "VareNr" || _current_cell.Column.Key == "Betegnelse" || _current_cell.Column.Key == "Lokation"
                        || _current_cell.Column.Key == "LinieType" || _current_cell.Column.Key == "Dim")
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        private void Context_menu_lines_Opening(object sender, CancelEventArgs e)
        {


            // The purchase-order lookup runs only when came_from is non-empty and starts with
            // "KO", and CameFromNo is non-empty. StartsWith(string) here is case-sensitive. Every
            // other line goes to the else branch, which hides the menu item.
            if (!string.IsNullOrEmpty(CurrentWo_TmpLine.came_from) && CurrentWo_TmpLine.came_from.StartsWith("KO") && !string.IsNullOrEmpty(CurrentWo_TmpLine.CameFromNo))
            {

                // The context is created from a connection string produced by
                // EF_Tools.ChangeConnStr and is disposed when the handler leaves the block.
                using (LandaroPurchaseOrdersEntities DbPurchaseOrders = new LandaroPurchaseOrdersEntities(EF_Tools.ChangeConnStr("LandaroPurchaseOrdersEntities")))
                {
                    int PurchaseAnnexNo;
                    bool _existsDoc = false;
                    
                    int FromModule = 2;

                    // A CameFromNo that does not parse leaves PurchaseAnnexNo at 0, so the block
                    // below is skipped. For example, "12A" gives 0, while "1045" gives 1045.
                    int.TryParse(Convert.ToString(CurrentWo_TmpLine.CameFromNo), out PurchaseAnnexNo);

                    // For zero or negative numbers nothing here changes the visibility of the
                    // purchase-order item or its separator.
                    if (PurchaseAnnexNo > 0)
                    {
                        // PurchTable_TMP is searched first, by active company and BilagsNr.
                        // PurchTable is searched only when no row is found there.
                        PurchTable_TMP PurchaseHeader_TMP = DbPurchaseOrders.PurchTable_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == PurchaseAnnexNo).FirstOrDefault();

                        if (PurchaseHeader_TMP != null)
                        {
                            int FromSubModule = 1;
                            // BilagsNr is converted to a string because it is compared with the
                            // document's FromLinkId.
                            string AnnexNo = Convert.ToString(PurchaseHeader_TMP.BilagsNr);

                            // Any() asks only whether a matching document exists, by company,
                            // account (FakKundeNr), module 2, sub-module 1 and link id, without
                            // loading it.
                            _existsDoc = DbPurchaseOrders.Documents.Where(w => w.Company == GlobalVar.ActiveId && w.KontoNr == PurchaseHeader_TMP.FakKundeNr && w.FromModule == FromModule && w.FromSubModule == FromSubModule && w.FromLinkId == AnnexNo).Any();

                            // Visibility is changed only when developer_settings.Setting00012 is
                            // on. When it is off, the item keeps whatever state it had.
                            if (developer_settings.Setting00012)
                            {
                                if (_existsDoc)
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
                            // Fallback header lookup, used only when no PurchTable_TMP row matched
                            // the same company and number.
                            PurchTable PurchaseHeader = DbPurchaseOrders.PurchTable.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == PurchaseAnnexNo).FirstOrDefault();

                            if (PurchaseHeader != null)
                            {
                                // The PurchTable path checks documents under sub-module 7, where
                                // the PurchTable_TMP path above uses 1. Module 2 is the same on
                                // both paths.
                                int FromSubModule = 7;
                                string AnnexNo = Convert.ToString(PurchaseHeader.BilagsNr);

                                // This is the same existence check as above, using the fallback
                                // header's account and number.
                                _existsDoc = DbPurchaseOrders.Documents.Where(w => w.Company == GlobalVar.ActiveId && w.KontoNr == PurchaseHeader.FakKundeNr && w.FromModule == FromModule && w.FromSubModule == FromSubModule && w.FromLinkId == AnnexNo).Any();

                                if (developer_settings.Setting00012)
                                {
                                    if (_existsDoc)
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
                // Lines that did not come from a "KO" source, or that have no CameFromNo, always
                // hide the purchase-order item and its separator.
                context_menu_lines.Items["open_purchase_order"].Visible = false;
                context_menu_lines.Items["Separator7"].Visible = false;
            }
        }
    }
}
