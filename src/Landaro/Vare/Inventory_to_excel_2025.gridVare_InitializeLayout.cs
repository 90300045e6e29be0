/*
 * Configures the inventory grid's first band each time its layout is initialised. Every column is
 * first hidden, locked out of the column chooser and given a reverse fallback position. A fixed
 * sequence of columns is then revealed in order with Danish captions, widths, alignment and the
 * shared numeric format from GlobalVar. When ShowAvailable is true, three more columns are
 * inserted into that sequence and the default hide/show lists gain extra keys. The method finishes
 * with the override settings and by storing the resulting layout in df_grid_display before
 * sel_displaylayout is called with the form's Name.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Data.SqlClient;
using System.Data.Linq.SqlClient;
using Z.BulkOperations;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Functions;

namespace Landaro.Vare
{
	public partial class Inventory_to_excel_2025 : System.Windows.Forms.Form
	{
		#region Grid load & layout
		/// <summary>
		/// Handles the grid's InitializeLayout event, but it reads and changes
		/// GridInventory.DisplayLayout directly rather than e.Layout. Apart from the three columns
		/// it adds when missing, every key used below must already exist in band 0's bound data.
		/// </summary>
		private void gridVare_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
            // Running visible position for the revealed columns. Each block increments it first,
            // so the first revealed column gets position 1.
            int level;
			UltraGridBand band0 = GridInventory.DisplayLayout.Bands[0];
			// Starts at the column count so the loop can hand out positions counting down to zero.
			int colIndx = band0.Columns.Count;

			// Only the columns present before any are added below go through this loop, so
			// Varegruppe, LokationName or Categories_str added later in this method skip these
			// defaults.
			for (int i = 0; i <= band0.Columns.Count - 1; i++)
			{
				// Each column starts hidden, and only the blocks below make a column visible. A
				// bound column that no block mentions stays hidden with its loop position.
				band0.Columns[i].Hidden = true;
                // The assignment is repeated on every pass, so GridFilter.@default ends up holding
                // the last column by index. With zero columns the loop body never runs and it is
                // left unchanged.
                GridFilter.@default = band0.Columns[i];
                band0.Columns[i].SortIndicator = SortIndicator.Disabled;
				// The assignment expression yields the decremented value. With 25 columns, column
				// 0 gets position 24 and column 24 gets 0, so the initial order is the reverse of
				// the column index.
				band0.Columns[i].Header.VisiblePosition = (colIndx = colIndx - 1);
				// Every pre-existing column is kept out of the column chooser, whether or not it
				// is revealed later.
				band0.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
				band0.Columns[i].MinWidth = 20;
            }

            // The reset and increment together make VareNr position 1. Each later block adds one
            // before assigning, so the positions follow the order of the blocks in this method.
            level = 0;
            level = level + 1;
            band0.Columns["VareNr"].Header.Caption = "Nr.";
            band0.Columns["VareNr"].Width = 130;
            band0.Columns["VareNr"].Header.VisiblePosition = level;
            band0.Columns["VareNr"].Hidden = false;
            band0.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            level = level + 1;
            band0.Columns["Navn"].Header.Caption = "Navn";
            band0.Columns["Navn"].Width = 250;
            band0.Columns["Navn"].Header.VisiblePosition = level;
            band0.Columns["Navn"].Hidden = false;
            band0.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            level = level + 1;
            // This caption is replaced later by "VaregruppeNr.", so the header ends up showing the
            // later text.
            band0.Columns["Gruppe"].Header.Caption = "Varegruppe";
            band0.Columns["Gruppe"].Width = 75;
            band0.Columns["Gruppe"].Header.VisiblePosition = level;
            band0.Columns["Gruppe"].Hidden = false;
            band0.Columns["Gruppe"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            level = level + 1;//nyt felt
            // The column is added as an unbound column only when the data does not supply it. The
            // check must come before the indexer access on the next lines.
            if (!band0.Columns.Exists("Varegruppe"))
                band0.Columns.Add("Varegruppe");
            band0.Columns["Varegruppe"].Header.Caption = "VaregruppeNavn";
            band0.Columns["Varegruppe"].Width = 130;
            band0.Columns["Varegruppe"].Header.VisiblePosition = level;
            band0.Columns["Varegruppe"].Hidden = false;
            band0.Columns["Varegruppe"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // Sorting is disabled here explicitly because an added column did not pass through the
            // loop that disables it for the others.
            band0.Columns["Varegruppe"].SortIndicator = SortIndicator.Disabled;

            level = level + 1;
            band0.Columns["Lokation"].Header.Caption = "Lokation";
            band0.Columns["Lokation"].Width = 75;
            band0.Columns["Lokation"].Header.VisiblePosition = level;
            band0.Columns["Lokation"].Hidden = false;
            band0.Columns["Lokation"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            level = level + 1;//nyt felt
            // The same add-if-missing step as for Varegruppe, so LokationName can be shown beside
            // Lokation even when the data has no such column.
            if (!band0.Columns.Exists("LokationName"))
                band0.Columns.Add("LokationName");
            band0.Columns["LokationName"].Header.Caption = "LokationNavn";
            band0.Columns["LokationName"].Width = 130;
            band0.Columns["LokationName"].Header.VisiblePosition = level;
            band0.Columns["LokationName"].Hidden = false;
            band0.Columns["LokationName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band0.Columns["LokationName"].SortIndicator = SortIndicator.Disabled;

            level = level + 1;
            band0.Columns["Enhedkøb"].Header.Caption = "EnhedKøb";
            band0.Columns["Enhedkøb"].Width = 100;
            band0.Columns["Enhedkøb"].Header.VisiblePosition = level;
            band0.Columns["Enhedkøb"].Hidden = false;
            band0.Columns["Enhedkøb"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            level = level + 1;
            band0.Columns["Enhedsalg"].Header.Caption = "EnhedSalg";
            band0.Columns["Enhedsalg"].Width = 100;
            band0.Columns["Enhedsalg"].Header.VisiblePosition = level;
            band0.Columns["Enhedsalg"].Hidden = false;
            band0.Columns["Enhedsalg"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            level = level + 1;
            // Gets a position like the visible columns, but the block sets it hidden, so it only
            // takes up a position number.
            band0.Columns["StdKostDiscount"].Header.Caption = "Listepris";
            band0.Columns["StdKostDiscount"].Width = 100;
            band0.Columns["StdKostDiscount"].Header.VisiblePosition = level;
            band0.Columns["StdKostDiscount"].Hidden = true;
            // Format, mask, pad and prompt characters come from GlobalVar. All numeric columns
            // therefore change together if those values change.
            band0.Columns["StdKostDiscount"].Format = GlobalVar.use_decimals_format;
            band0.Columns["StdKostDiscount"].MaskInput = GlobalVar.use_decimals_maskinput;
            band0.Columns["StdKostDiscount"].PadChar = GlobalVar.use_pad_char;
            band0.Columns["StdKostDiscount"].PromptChar = GlobalVar.use_prompt_char;
            band0.Columns["StdKostDiscount"].CellAppearance.TextHAlign = HAlign.Right;

            level = level + 1;
            band0.Columns["StdSalg"].Header.Caption = "Salgspris";
            band0.Columns["StdSalg"].Width = 100;
            band0.Columns["StdSalg"].Header.VisiblePosition = level;
            band0.Columns["StdSalg"].Hidden = false;
            band0.Columns["StdSalg"].Format = GlobalVar.use_decimals_format;
            band0.Columns["StdSalg"].MaskInput = GlobalVar.use_decimals_maskinput;
            band0.Columns["StdSalg"].PadChar = GlobalVar.use_pad_char;
            band0.Columns["StdSalg"].PromptChar = GlobalVar.use_prompt_char;
            band0.Columns["StdSalg"].CellAppearance.TextHAlign = HAlign.Right;

            level = level + 1;
            band0.Columns["sales_line"].Header.Caption = "Linje (Salg)";
            band0.Columns["sales_line"].Width = 100;
            band0.Columns["sales_line"].Header.VisiblePosition = level;
            band0.Columns["sales_line"].Hidden = false;
            band0.Columns["sales_line"].Format = GlobalVar.use_decimals_format;
            band0.Columns["sales_line"].MaskInput = GlobalVar.use_decimals_maskinput;
            band0.Columns["sales_line"].PadChar = GlobalVar.use_pad_char;
            band0.Columns["sales_line"].PromptChar = GlobalVar.use_prompt_char;
            band0.Columns["sales_line"].CellAppearance.TextHAlign = HAlign.Right;

            level = level + 1;
            band0.Columns["sales_work_line"].Header.Caption = "Linje (Arbejdsordre)";
            band0.Columns["sales_work_line"].Width = 100;
            band0.Columns["sales_work_line"].Header.VisiblePosition = level;
            band0.Columns["sales_work_line"].Hidden = false;
            band0.Columns["sales_work_line"].Format = GlobalVar.use_decimals_format;
            band0.Columns["sales_work_line"].MaskInput = GlobalVar.use_decimals_maskinput;
            band0.Columns["sales_work_line"].PadChar = GlobalVar.use_pad_char;
            band0.Columns["sales_work_line"].PromptChar = GlobalVar.use_prompt_char;
            band0.Columns["sales_work_line"].CellAppearance.TextHAlign = HAlign.Right;

            level = level + 1;
            band0.Columns["sales_project_line"].Header.Caption = "Linje (Projekt)";
            band0.Columns["sales_project_line"].Width = 100;
            band0.Columns["sales_project_line"].Header.VisiblePosition = level;
            band0.Columns["sales_project_line"].Hidden = false;
            band0.Columns["sales_project_line"].Format = GlobalVar.use_decimals_format;
            band0.Columns["sales_project_line"].MaskInput = GlobalVar.use_decimals_maskinput;
            band0.Columns["sales_project_line"].PadChar = GlobalVar.use_pad_char;
            band0.Columns["sales_project_line"].PromptChar = GlobalVar.use_prompt_char;
            band0.Columns["sales_project_line"].CellAppearance.TextHAlign = HAlign.Right;

            level = level + 1;
            band0.Columns["purch_line"].Header.Caption = "Linje (Køb)";
            band0.Columns["purch_line"].Width = 100;
            band0.Columns["purch_line"].Header.VisiblePosition = level;
            band0.Columns["purch_line"].Hidden = false;
            band0.Columns["purch_line"].Format = GlobalVar.use_decimals_format;
            band0.Columns["purch_line"].MaskInput = GlobalVar.use_decimals_maskinput;
            band0.Columns["purch_line"].PadChar = GlobalVar.use_pad_char;
            band0.Columns["purch_line"].PromptChar = GlobalVar.use_prompt_char;
            band0.Columns["purch_line"].CellAppearance.TextHAlign = HAlign.Right;

            level = level + 1;
            band0.Columns["inventory"].Header.Caption = "Beholdning";
            band0.Columns["inventory"].Width = 100;
            band0.Columns["inventory"].Header.VisiblePosition = level;
            band0.Columns["inventory"].Hidden = false;
            band0.Columns["inventory"].Format = GlobalVar.use_decimals_format;
            band0.Columns["inventory"].MaskInput = GlobalVar.use_decimals_maskinput;
            band0.Columns["inventory"].PadChar = GlobalVar.use_pad_char;
            band0.Columns["inventory"].PromptChar = GlobalVar.use_prompt_char;
            band0.Columns["inventory"].CellAppearance.TextHAlign = HAlign.Right;

            // When ShowAvailable is false, this block is skipped and available keeps the hidden
            // state from the loop. Every later column then sits one position lower.
            if (ShowAvailable) {
                level = level + 1;
                band0.Columns["available"].Header.Caption = "Disponible";
                band0.Columns["available"].Width = 100;
                band0.Columns["available"].Header.VisiblePosition = level;
                band0.Columns["available"].Hidden = false;
                band0.Columns["available"].Format = GlobalVar.use_decimals_format;
                band0.Columns["available"].MaskInput = GlobalVar.use_decimals_maskinput;
                band0.Columns["available"].PadChar = GlobalVar.use_pad_char;
                band0.Columns["available"].PromptChar = GlobalVar.use_prompt_char;
                band0.Columns["available"].CellAppearance.TextHAlign = HAlign.Right;
            }

            // Position trace without ShowAvailable: VareNr 1 through inventory 15, StdKost 16,
            // inventory_value 17, AvgCostPrice 18, AvgCostInventoryValue 19. With ShowAvailable,
            // available takes 16 and these shift to 17, 18, 20 and 21.
            level = level + 1;
            band0.Columns["StdKost"].Header.Caption = "Kostpris";
            band0.Columns["StdKost"].Width = 100;
            band0.Columns["StdKost"].Header.VisiblePosition = level;
            band0.Columns["StdKost"].Hidden = false;
            band0.Columns["StdKost"].Format = GlobalVar.use_decimals_format;
            band0.Columns["StdKost"].MaskInput = GlobalVar.use_decimals_maskinput;
            band0.Columns["StdKost"].PadChar = GlobalVar.use_pad_char;
            band0.Columns["StdKost"].PromptChar = GlobalVar.use_prompt_char;
            band0.Columns["StdKost"].CellAppearance.TextHAlign = HAlign.Right;

            level = level + 1;
            band0.Columns["inventory_value"].Header.Caption = "Beholdningsværdi";
            band0.Columns["inventory_value"].Width = 130;
            band0.Columns["inventory_value"].Header.VisiblePosition = level;
            band0.Columns["inventory_value"].Hidden = false;
            band0.Columns["inventory_value"].Format = GlobalVar.use_decimals_format;
            band0.Columns["inventory_value"].MaskInput = GlobalVar.use_decimals_maskinput;
            band0.Columns["inventory_value"].PadChar = GlobalVar.use_pad_char;
            band0.Columns["inventory_value"].PromptChar = GlobalVar.use_prompt_char;
            band0.Columns["inventory_value"].CellAppearance.TextHAlign = HAlign.Right;

            // Second optional column. With ShowAvailable it takes position 19, between
            // inventory_value and AvgCostPrice.
            if (ShowAvailable) {
                level = level + 1;
                band0.Columns["CostAvailableValue"].Header.Caption = "Disponible værdi";
                band0.Columns["CostAvailableValue"].Width = 130;
                band0.Columns["CostAvailableValue"].Header.VisiblePosition = level;
                band0.Columns["CostAvailableValue"].Hidden = false;
                band0.Columns["CostAvailableValue"].Format = GlobalVar.use_decimals_format;
                band0.Columns["CostAvailableValue"].MaskInput = GlobalVar.use_decimals_maskinput;
                band0.Columns["CostAvailableValue"].PadChar = GlobalVar.use_pad_char;
                band0.Columns["CostAvailableValue"].PromptChar = GlobalVar.use_prompt_char;
                band0.Columns["CostAvailableValue"].CellAppearance.TextHAlign = HAlign.Right;
            }

            level = level + 1;
            band0.Columns["AvgCostPrice"].Header.Caption = "Gns. Kostpris";
            band0.Columns["AvgCostPrice"].Width = 100;
            band0.Columns["AvgCostPrice"].Header.VisiblePosition = level;
            band0.Columns["AvgCostPrice"].Hidden = false;
            band0.Columns["AvgCostPrice"].Format = GlobalVar.use_decimals_format;
            band0.Columns["AvgCostPrice"].MaskInput = GlobalVar.use_decimals_maskinput;
            band0.Columns["AvgCostPrice"].PadChar = GlobalVar.use_pad_char;
            band0.Columns["AvgCostPrice"].PromptChar = GlobalVar.use_prompt_char;
            band0.Columns["AvgCostPrice"].CellAppearance.TextHAlign = HAlign.Right;

            level = level + 1;
            band0.Columns["AvgCostInventoryValue"].Header.Caption = "Gns. Beholdningsværdi";
            band0.Columns["AvgCostInventoryValue"].Width = 130;
            band0.Columns["AvgCostInventoryValue"].Header.VisiblePosition = level;
            band0.Columns["AvgCostInventoryValue"].Hidden = false;
            band0.Columns["AvgCostInventoryValue"].Format = GlobalVar.use_decimals_format;
            band0.Columns["AvgCostInventoryValue"].MaskInput = GlobalVar.use_decimals_maskinput;
            band0.Columns["AvgCostInventoryValue"].PadChar = GlobalVar.use_pad_char;
            band0.Columns["AvgCostInventoryValue"].PromptChar = GlobalVar.use_prompt_char;
            band0.Columns["AvgCostInventoryValue"].CellAppearance.TextHAlign = HAlign.Right;

            // Third optional column. With ShowAvailable it takes position 22, the last number
            // handed out.
            if (ShowAvailable) {
                level = level + 1;
                band0.Columns["AvgCostAvailableValue"].Header.Caption = "Avg Disponible værdi";
                band0.Columns["AvgCostAvailableValue"].Width = 130;
                band0.Columns["AvgCostAvailableValue"].Header.VisiblePosition = level;
                band0.Columns["AvgCostAvailableValue"].Hidden = false;
                band0.Columns["AvgCostAvailableValue"].Format = GlobalVar.use_decimals_format;
                band0.Columns["AvgCostAvailableValue"].MaskInput = GlobalVar.use_decimals_maskinput;
                band0.Columns["AvgCostAvailableValue"].PadChar = GlobalVar.use_pad_char;
                band0.Columns["AvgCostAvailableValue"].PromptChar = GlobalVar.use_prompt_char;
                band0.Columns["AvgCostAvailableValue"].CellAppearance.TextHAlign = HAlign.Right;
            }

			// Added when missing in the same way as Varegruppe and LokationName. The check must
			// stay before any indexer access on this key, including the caption set further down.
			if (!band0.Columns.Exists("Categories_str"))
				band0.Columns.Add("Categories_str");
			band0.Columns["Categories_str"].Width = 100;
			// level is not incremented here, so this column receives the same number as the last
			// revealed column: 19 without ShowAvailable, 22 with it.
			band0.Columns["Categories_str"].Header.VisiblePosition = level;
			band0.Columns["Categories_str"].Hidden = true;
			band0.Columns["Categories_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			// The cells cannot be edited even though the column is hidden by default.
			band0.Columns["Categories_str"].CellActivation = Activation.NoEdit;
            band0.Columns["Categories_str"].SortIndicator = SortIndicator.Disabled;

            // Captions for columns that stay hidden after the loop, so they show these names
            // wherever hidden columns are listed.
            band0.Columns["Barcode"].Header.Caption = "EAN nr.";
            band0.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
            // This runs after the earlier caption on Gruppe, so "VaregruppeNr." is the caption
            // that remains.
            band0.Columns["Gruppe"].Header.Caption = "VaregruppeNr.";
            band0.Columns["LagerKode"].Header.Caption = "Lagerkode";
            band0.Columns["QuickNr"].Header.Caption = "KvikNr.";
            band0.Columns["VareMrk"].Header.Caption = "Varemærke";
            band0.Columns["name_02"].Header.Caption = "Navn (sekundær)";
            band0.Columns["reg_calculate_this_item"].Header.Caption = "Disponer vare";
            // Caption is set here, after the add-if-missing check above, because the indexer needs
            // the column to exist.
            band0.Columns["Categories_str"].Header.Caption = "Kategorier";

            // Runs after all captions, widths and positions are set and before the default
            // hide/show lists are applied.
            CreateColumnGroups(band0);

            //default view
            string[] var_colHid = { };
            string[] var_colSho = { };
            // With ShowAvailable, both lists hold sales_line, sales_work_line, purch_line,
            // available, CostAvailableValue and AvgCostAvailableValue in addition to the base
            // keys. sales_project_line appears in neither branch.
            if (ShowAvailable) {
                var_colHid = new string[] { "Barcode", "Beskrivelse", "Enhedkøb",
                                                "Enhedsalg", "Gruppe", "StdKost",
                                                "LagerKode", "LevNr", "inventory",
                                                "inventory_value", "StdKostDiscount", "QuickNr",
                                                "StdSalg", "Varegruppe", "VareMrk",
                                                "VareType", "name_02", "reg_calculate_this_item",
                                                "Categories_str", "Lokation", "LokationName",
                                                "AvgCostPrice", "AvgCostInventoryValue", "sales_line",
                                                "sales_work_line", "purch_line", "available",
                                                "CostAvailableValue", "AvgCostAvailableValue"};

                // The show list repeats most keys from the hide list. Both arrays go to the same
                // call, so a key's effect depends on how that call treats the two lists.
                var_colSho = new string[] { "VareNr", "Navn", "Varegruppe",
                                                    "LokationName", "StdKost", "StdSalg",
                                                    "inventory", "inventory_value", "AvgCostPrice",
                                                    "AvgCostInventoryValue", "sales_line", "sales_work_line",
                                                    "purch_line", "available", "CostAvailableValue",
                                                    "AvgCostAvailableValue"};

            }else{
                // Without ShowAvailable, the hide list stops at AvgCostInventoryValue. The three
                // sales line columns and purch_line stay visible from their blocks above but are
                // in neither list.
                var_colHid = new string[] { "Barcode", "Beskrivelse", "Enhedkøb",
                                                "Enhedsalg", "Gruppe", "StdKost",
                                                "LagerKode", "LevNr", "inventory",
                                                "inventory_value", "StdKostDiscount", "QuickNr",
                                                "StdSalg", "Varegruppe", "VareMrk",
                                                "VareType", "name_02", "reg_calculate_this_item",
                                                "Categories_str", "Lokation", "LokationName",
                                                "AvgCostPrice", "AvgCostInventoryValue"};

                // Ten keys: the base show list without the line and available columns.
                var_colSho = new string[] { "VareNr", "Navn", "Varegruppe",
                                                    "LokationName", "StdKost", "StdSalg",
                                                    "inventory", "inventory_value", "AvgCostPrice",
                                                    "AvgCostInventoryValue"};

            }
            // Receives band 0 together with the two key lists chosen above, so the ShowAvailable
            // choice affects both the positions set earlier and these lists.
            Functions.ultragrid.set_grid_column_default_settings(band0, var_colHid, var_colSho);

            // Applied to the whole grid, with AutoFitStyle.ExtendLastColumn and
            // CellClickAction.EditAndSelectText, after all column-level settings are done.
            Functions.ultragrid.set_grid_override_settings(GridInventory, true, true, true, true, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText);
			// df_grid_display stores the result of get_displaylayout taken at this point, after
			// all settings built in code and before sel_displaylayout runs. Moving this line after
			// the next call would change what is stored.
			df_grid_display = Functions.ultragrid.get_displaylayout(GridInventory);
			// Called last and keyed on this form's Name, so whatever it does to GridInventory
			// happens on top of everything set above.
			Functions.ultragrid.sel_displaylayout(GridInventory, this.Name);
		}
		#endregion
	}
}
