using System.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.DAL.Utilities;
using Landaro.BusinessLogic;
using Landaro.DAL.EntityClasses;
using Landaro.Utilities;
using System.Data.Entity.Core.Objects;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Landaro.Shared_forms;
using Convert = System.Convert;

namespace Landaro.Kob

{
	public partial class PurchaseOrder : Form
	{
		#region ProductsOnLines
		private void ProductsOnLines_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
			int i1 = 0;

			// Hide all columns use white list only.
			string[] positionsToEnabled = { "Inventory", "StdKost", "StdKostDiscount", "StdSalg", "name_02", "Gruppe", "VareType", "LagerKode", "VareMrk" };
			for (int i = 0; i <= band.Columns.Count - 1; i++)
			{
				band.Columns[i].Hidden = true;
				GridFilter.default_filter(band.Columns[i]);
				band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

				// List of positions visible in column chooser
				if (positionsToEnabled.Any(band.Columns[i].Key.Equals))
                {
					band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
				}


			}

			i1 = i1 + 1;
			band.Columns["VareNr"].Header.Caption = "Vare Nr";
			band.Columns["VareNr"].Width = 150;
			band.Columns["VareNr"].Header.VisiblePosition = i1;
			band.Columns["VareNr"].Hidden = false;
			band.Columns["VareNr"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
			band.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			i1 = i1 + 1;
			band.Columns["QuickNr"].Header.Caption = "Quick Nr.";
			band.Columns["QuickNr"].Width = 100;
			band.Columns["QuickNr"].Header.VisiblePosition = i1;
			band.Columns["QuickNr"].Hidden = false;
			band.Columns["QuickNr"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
			band.Columns["QuickNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			i1 = i1 + 1;
			band.Columns["Navn"].Header.Caption = "Navn";
			band.Columns["Navn"].Width = 200;
			band.Columns["Navn"].Header.VisiblePosition = i1;
			band.Columns["Navn"].Hidden = false;
			band.Columns["Navn"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
			band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			i1 = i1 + 1;
			band.Columns["name_02"].Header.Caption = "Navn (sekundær)";
			band.Columns["name_02"].Width = 200;
			band.Columns["name_02"].Header.VisiblePosition = i1;
			band.Columns["name_02"].Hidden = true;
			band.Columns["name_02"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
			band.Columns["name_02"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			i1 = i1 + 1;
			band.Columns["VareMrk"].Header.Caption = "Varemærke";
			band.Columns["VareMrk"].Width = 100;
			band.Columns["VareMrk"].Header.VisiblePosition = i1;
			band.Columns["VareMrk"].Hidden = true;
			band.Columns["VareMrk"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
			band.Columns["VareMrk"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			i1 = i1 + 1;
			band.Columns["Barcode"].Header.Caption = "EAN Nr.";
			band.Columns["Barcode"].Width = 100;
			band.Columns["Barcode"].Header.VisiblePosition = i1;
			band.Columns["Barcode"].Hidden = false;
			band.Columns["Barcode"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
			band.Columns["Barcode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			i1 = i1 + 1;
			band.Columns["Gruppe"].Header.Caption = "Varegruppe";
			band.Columns["Gruppe"].Width = 75;
			band.Columns["Gruppe"].Header.VisiblePosition = i1;
			band.Columns["Gruppe"].Hidden = true;
			band.Columns["Gruppe"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
			band.Columns["Gruppe"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			i1 = i1 + 1;
			band.Columns["VareType"].Header.Caption = "VareType";
			band.Columns["VareType"].Width = 100;
			band.Columns["VareType"].Header.VisiblePosition = i1;
			band.Columns["VareType"].Hidden = true;
			band.Columns["VareType"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
			band.Columns["VareType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			i1 = i1 + 1;
			band.Columns["LagerKode"].Header.Caption = "Lagerkode";
			band.Columns["LagerKode"].Width = 100;
			band.Columns["LagerKode"].Header.VisiblePosition = i1;
			band.Columns["LagerKode"].Hidden = true;
			band.Columns["LagerKode"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
			band.Columns["LagerKode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			i1 = i1 + 1;
			band.Columns["Inventory"].Header.Caption = "Beholdning";
			band.Columns["Inventory"].Width = 100;
			band.Columns["Inventory"].Header.VisiblePosition = i1;
			band.Columns["Inventory"].Hidden = false;
			band.Columns["Inventory"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
			band.Columns["Inventory"].Format = GlobalVar.use_decimals_format_purch;
			band.Columns["Inventory"].CellDisplayStyle = CellDisplayStyle.FormattedText;
			band.Columns["Inventory"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            if (inventory_settings.show_product_cost_price_on_F5)
            {
				i1 = i1 + 1;
				band.Columns["StdKost"].Header.Caption = "Kostpris";
				band.Columns["StdKost"].Width = 100;
				band.Columns["StdKost"].Header.VisiblePosition = i1;
				band.Columns["StdKost"].Hidden = false;
				band.Columns["StdKost"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
				band.Columns["StdKost"].Format = GlobalVar.use_decimals_format_purch;
				band.Columns["StdKost"].CellDisplayStyle = CellDisplayStyle.FormattedText;
				band.Columns["StdKost"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
				band.Columns["StdKost"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
			}
            else
            {
				band.Columns["StdKost"].Hidden = true;
				band.Columns["StdKost"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

			}

			if (inventory_settings.show_product_list_price_on_F5)
			{
				i1 = i1 + 1;
				band.Columns["StdKostDiscount"].Header.Caption = "Listepris";
				band.Columns["StdKostDiscount"].Width = 100;
				band.Columns["StdKostDiscount"].Header.VisiblePosition = i1;
				band.Columns["StdKostDiscount"].Hidden = false;
				band.Columns["StdKostDiscount"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
				band.Columns["StdKostDiscount"].Format = GlobalVar.use_decimals_format_purch;
				band.Columns["StdKostDiscount"].CellDisplayStyle = CellDisplayStyle.FormattedText;
				band.Columns["StdKostDiscount"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
				band.Columns["StdKostDiscount"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
			}
			else
			{
				band.Columns["StdKostDiscount"].Hidden = true;
				band.Columns["StdKostDiscount"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

			}

			if (inventory_settings.show_product_sales_price_on_F5)
			{
				i1 = i1 + 1;
				band.Columns["StdSalg"].Header.Caption = "Salgspris";
				band.Columns["StdSalg"].Width = 100;
				band.Columns["StdSalg"].Header.VisiblePosition = i1;
				band.Columns["StdSalg"].Hidden = false;
				band.Columns["StdSalg"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
				band.Columns["StdSalg"].Format = GlobalVar.use_decimals_format_purch;
				band.Columns["StdSalg"].CellDisplayStyle = CellDisplayStyle.FormattedText;
				band.Columns["StdSalg"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
				band.Columns["StdSalg"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
			}
			else
			{
				band.Columns["StdSalg"].Hidden = true;
				band.Columns["StdSalg"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

			}

			e.Layout.Override.RowSelectors = DefaultableBoolean.True;
			e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
			e.Layout.Override.SelectTypeRow = SelectType.Single;
			e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
			e.Layout.UseFixedHeaders = false;
			ultragrid.sel_displaylayout(CbProductsOnLines, "gridValgFrom", "search_form_products");
			e.Layout.Override.AllowRowFiltering = DefaultableBoolean.False;
		}
        #endregion

        #region FinancialOnLines
        private void FinancialOnLines_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
			int i1 = 0;
			e.Layout.Override.RowSelectors = DefaultableBoolean.True;
			e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

			for (int i = 0; i <= band.Columns.Count - 1; i++)
			{
				band.Columns[i].Hidden = true;
				GridFilter.default_filter(band.Columns[i]);
				band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
			}

			i1 = i1 + 1;
			band.Columns["account_no"].Header.Caption = "Konto";
			band.Columns["account_no"].Width = 80;
			band.Columns["account_no"].Header.VisiblePosition = i1;
			band.Columns["account_no"].Hidden = false;
			band.Columns["account_no"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
			band.Columns["account_no"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			i1 = i1 + 1;
			band.Columns["Beskrivelse"].Header.Caption = "Kontonavn";
			band.Columns["Beskrivelse"].Width = 250;
			band.Columns["Beskrivelse"].Header.VisiblePosition = i1;
			band.Columns["Beskrivelse"].Hidden = false;
			band.Columns["Beskrivelse"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
			band.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			i1 = i1 + 1;
			band.Columns["KontoType"].Header.Caption = "Konto type";
			band.Columns["KontoType"].Width = 100;
			band.Columns["KontoType"].Header.VisiblePosition = i1;
			band.Columns["KontoType"].Hidden = false;
			band.Columns["KontoType"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
			band.Columns["KontoType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			e.Layout.Override.SelectTypeRow = SelectType.Single;
			e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
			e.Layout.UseFixedHeaders = false;
			e.Layout.Override.AllowRowFiltering = DefaultableBoolean.False;
		}
        #endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
    }
}
