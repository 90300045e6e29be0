/*
 * Adds rows through the inventory and production set-up screens and checks what their toolbar
 * actions store. AddThroughRegister carries most tests: it deletes any row with the name, opens
 * the screen by menu key, adds a row, types the name into a bound editor, saves, and returns
 * "Company|extra" from the table. The variants test drives one screen through its values, groups
 * and categories tabs, with OnDialog answering the product search. The bills of materials and MPS
 * tests answer prompts through OnDialog, check costs or report data, and reset OnDialog in
 * finally.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Landaro.Vare;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The inventory and production set-up registers and functions that InventoryMenuClicked and
    // ProductionMenuClicked (001 MainformLandaro.InventoryMenuClicked, MainformLandaro.ProductionMenuClicked) open: a row added through the screen's toolbar and
    // saved, read back from the database.
    [Collection("Database")]
    public class InventoryRegisterJobsTests
    {
        /// <summary>
        /// Reads an instance field, public or not, by name. A missing field makes GetValue throw on
        /// the null FieldInfo.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Toolbar keys are pressed through InventoryJobsTests.Press.
        /// </summary>
        private static void Tool(Form form, string key) => InventoryJobsTests.Press(form, key);

        // Typing into a bound editor and leaving it writes the value to the row.
        private static void Type(Control editor, string text)
        {
            // WriteValue copies the text into the bound row at once instead of waiting for the
            // editor to be validated. A save right after typing then finds the value in the row.
            editor.Text = text;
            foreach (Binding b in editor.DataBindings) b.WriteValue();
        }

        // Opens the register through its menu key, adds a row, types its name into the bound editor, saves,
        // and returns what the table holds for that name ("Company|<extra>").
        private static string AddThroughRegister<T>(string module, string key, int subGroup, string editor, string name,
            string table, string nameColumn, string extra = "0") where T : Form
        {
            _ = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            // Clearing the name first means the read back can only find the row this call saves.
            Exec("DELETE FROM " + table + " WHERE " + nameColumn + " = @n", new System.Data.SqlClient.SqlParameter("@n", name));
            using (var form = MainFormHost.Open<T>(module, key, "", subGroup))
            {
                // On a failed open the message lists every error and dialog the host collected.
                Assert.True(form != null, string.Join(" | ", MainFormHost.Errors.Select(e => e.ToString()).Concat(MainFormHost.Dialogs)));
                Tool(form, "add");
                Type(Field<Control>(form, editor), name);
                Tool(form, "save");
            }
            Assert.Empty(MainFormHost.Errors);
            // extra is spliced into the SQL as an expression. The default "0" is a literal, so the
            // result is "1|0" when the row exists in company 1.
            return Convert.ToString(Exec("SELECT CAST(Company AS varchar(10)) + '|' + CAST(" + extra + " AS varchar(10)) FROM " + table + " WHERE " + nameColumn + " = @n",
                new System.Data.SqlClient.SqlParameter("@n", name)));
        }

        private static void Delete(string table, string nameColumn, string name) =>
            Exec("DELETE FROM " + table + " WHERE " + nameColumn + " = @n", new System.Data.SqlClient.SqlParameter("@n", name));

        [Fact]
        public void Stock_locations_screen_adds_a_location_for_the_active_company()
        {
            // The second field is the row's c_by value, expected to be 1.
            try { Assert.Equal("1|1", AddThroughRegister<InvenLocation>("Inventory", "Lagersteder", 4, "tbBeskrivelse", "Lager 917", "InvenLocation", "LocationName", "c_by")); }
            finally { Delete("InvenLocation", "LocationName", "Lager 917"); }
        }

        [Fact]
        public void Product_margin_groups_screen_adds_a_group()
        {
            try { Assert.Equal("1|0", AddThroughRegister<Landaro.Functions.VareAvanceGroup>("Inventory", "Avancegrupper", 4, "tbAvanceGruppeNavn", "Avance 917", "VareAvanceGroup", "VareAvanceGroup")); }
            finally { Delete("VareAvanceGroup", "VareAvanceGroup", "Avance 917"); }
        }

        [Fact]
        public void Product_discount_groups_screen_adds_a_group()
        {
            try { Assert.Equal("1|0", AddThroughRegister<Landaro.Functions.VareDiscountGroup>("Inventory", "Rabatgrupper", 4, "tbRabatGruppeNavn", "Rabat 917", "VareDiscountGroup", "VareDiscountGroup")); }
            finally { Delete("VareDiscountGroup", "VareDiscountGroup", "Rabat 917"); }
        }

        [Fact]
        public void Statistics_groups_screen_adds_a_group()
        {
            try { Assert.Equal("1|0", AddThroughRegister<Landaro.Functions.item_statistics_form>("Inventory", "Statistik grupper", 4, "tb_item_statistics_name", "Statistik 917", "item_statistics", "Name")); }
            finally { Delete("item_statistics", "Name", "Statistik 917"); }
        }

        [Fact]
        public void Product_categories_screen_saves_a_category_through_the_inventory_context()
        {
            try { Assert.Equal("1|1", AddThroughRegister<Landaro.Functions.AddCategories>("Inventory", "ProductCategories", 4, "tb_name", "Kategori 917", "ProductCategories", "name", "c_by")); }
            finally { Delete("ProductCategories", "name", "Kategori 917"); }
        }

        // Produkt kategorier: a category added and cancelled (Fortryd) leaves the list as it was.
        [Fact]
        public void Product_categories_screen_drops_a_cancelled_new_category_from_its_list()
        {
            _ = MainFormHost.Main;
            using (var form = MainFormHost.Open<Landaro.Functions.AddCategories>("Inventory", "ProductCategories", "", 4))
            {
                var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "grid_categories");
                // Counted before the add, so cancelling must bring the grid back to this count.
                int rows = grid.Rows.Count;
                Tool(form, "add");
                Type(Field<Control>(form, "tb_name"), "Kategori 918");
                Tool(form, "cancel");
                Assert.Equal(rows, grid.Rows.Count);
            }
        }

        [Fact]
        public void Inventory_journal_import_setup_adds_a_profile_of_the_inventory_type()
        {
            // ImportType of the saved profile is expected to be 16.
            try { Assert.Equal("1|16", AddThroughRegister<Landaro.ImportDef.Forms.ImportFileDefFtp>("Inventory", "Lagerkladde Import", 4, "tbNavn", "Lagerfil 917", "ImportDef", "Name", "ImportType")); }
            finally { Delete("ImportDef", "Name", "Lagerfil 917"); }
        }

        [Fact]
        public void Product_import_setup_adds_a_supplier_profile()
        {
            // The supplier profile is saved with ImportType 0.
            try { Assert.Equal("1|0", AddThroughRegister<VareImportLevDef>("Inventory", "ProductImport", 4, "tbNavn", "Leverandør 917", "ImportDef", "Name", "ImportType")); }
            finally { Delete("ImportDef", "Name", "Leverandør 917"); }
        }

        [Fact]
        public void Production_variants_screen_closes_without_a_production_variant_type_and_adds_a_category_with_one()
        {
            try
            {
                // Without a variant type the screen closes as it opens, so Open yields null.
                Assert.Null(MainFormHost.Open<Landaro.Functions.variant_categories_form>("Production", "Varianter (MPS)", "", 4));

                Exec("INSERT INTO variant_types (Company, type_name, type) VALUES (1, 'Farve 917', 1)");
                // With a type-1 row present the screen opens, and the saved category carries type
                // 1.
                Assert.Equal("1|1", AddThroughRegister<Landaro.Functions.variant_categories_form>("Production", "Varianter (MPS)", 4, "tb_categories_categorie_name", "Variant 917", "variant_categories", "categorie_name", "type"));
            }
            finally
            {
                Delete("variant_categories", "categorie_name", "Variant 917");
                Delete("variant_types", "type_name", "Farve 917");
            }
        }

        // Varianter (MPS): values and a group holding them made on the screen, a category given the group (its
        // type carried on the link), one value assigned, an item number set on it and made the default (Sæt default),
        // read back from the database and from the screen reopened.
        [Fact]
        public void Production_variants_screen_gives_a_category_a_group_its_values_and_an_item_number()
        {
            // Removes every type-1 row across the variant tables, link tables first and then the
            // rows they join, plus the product used for the item number.
            const string clean = "DELETE FROM variant_categorie_group_values WHERE type = 1; DELETE FROM variant_categorie_groups WHERE type = 1;"
                + " DELETE FROM variant_group_values WHERE type = 1; DELETE FROM variant_values WHERE type = 1; DELETE FROM variant_groups WHERE type = 1;"
                + " DELETE FROM variant_categories WHERE type = 1; DELETE FROM variant_types WHERE type = 1; DELETE FROM Vare WHERE VareNr = 'V-918'";
            _ = MainFormHost.Main;
            Exec(clean);
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, is_active) VALUES (1, 'V-918', 1, 'Rød stol', 0, 1)");
            ProductTools.GetStaticProductsList(true);
            // Answers only the product search: V-918's row is made active, sel_product_no is set
            // and the dialog is confirmed. Returning false leaves any other dialog to the host.
            MainFormHost.OnDialog = f =>
            {
                if (!(f is Landaro.Functions.search_form_products search)) return false;
                Field<Infragistics.Win.UltraWinGrid.UltraGrid>(search, "gridValgFrom").Rows.FirstOrDefault(r => Convert.ToString(r.Cells["VareNr"].Value) == "V-918")?.Activate();
                search.sel_product_no = "V-918";
                f.DialogResult = DialogResult.OK;
                return true;
            };
            // Clears the active row first, so activating the named row always makes it newly
            // active. First throws when no row has that name.
            void Pick(Form form, string grid, string column, string name)
            {
                var g = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, grid);
                g.ActiveRow = null;
                g.Rows.First(r => Convert.ToString(r.Cells[column].Value) == name).Activate();
            }
            try
            {
                Assert.Equal("1|1", AddThroughRegister<Landaro.Functions.category_group_value_types>("Production", "Variant typer (MPS)", 4, "tbType", "Farve 918", "variant_types", "type_name", "type"));
                using (var form = MainFormHost.Open<Landaro.Functions.variant_categories_form>("Production", "Varianter (MPS)", "", 4))
                {
                    // Each tab adds in the same way: add, type into the tab's editor, save.
                    void Add(string editor, string name) { Tool(form, "add"); Type(Field<Control>(form, editor), name); Tool(form, "save"); }
                    void Click(string button) => Field<Infragistics.Win.Misc.UltraButton>(form, button).PerformClick();

                    // Values come first, because the group built next takes them from the values
                    // grid.
                    Tool(form, "change_to_values");
                    Add("tb_value_edit_variant_value", "Rød");
                    Add("tb_value_edit_variant_value", "Blå");
                    Tool(form, "change_to_groups");
                    Add("tb_group_edit_group_name", "Farver");
                    Pick(form, "grid_groups_edit", "group_name", "Farver");
                    // Both values are added to the group Farver one at a time, each picked in the
                    // values grid before the add button.
                    foreach (string value in new[] { "Rød", "Blå" }) { Pick(form, "grid_groups_edit_values", "variant_value", value); Click("bu_group_value_add"); }
                    Tool(form, "change_to_categories");
                    Add("tb_categories_categorie_name", "Stole");

                    // With the category and the group both picked, the group is linked to the
                    // category and one value is added to that link.
                    Pick(form, "grid_categories", "categorie_name", "Stole");
                    Pick(form, "grid_groups_all", "group_name", "Farver");
                    Click("bu_category_group_to_catetory");
                    Click("bu_category_group_value_add");
                    // The search dialog answered by OnDialog supplies V-918 as the item number of
                    // the added value.
                    Field<ToolStripMenuItem>(form, "set_item_no").PerformClick();
                    Field<ToolStripMenuItem>(form, "set_default").PerformClick();
                }
                string shown;
                // Reopened so the check reads what was stored rather than the first screen's
                // state.
                using (var form = MainFormHost.Open<Landaro.Functions.variant_categories_form>("Production", "Varianter (MPS)", "", 4))
                {
                    Pick(form, "grid_categories", "categorie_name", "Stole");
                    shown = string.Join(",", Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "grid_categorie_group_values_x").Rows
                        .Select(r => r.Cells["ValueNameX"].Value + "=" + r.Cells["default_value"].Value));
                }
                // Only one value was added to the category's group, and it is the default.
                Assert.Equal("Rød=True", shown);
                // Checked after both screens, listing any errors and dialogs the host collected.
                Assert.True(MainFormHost.Errors.Count == 0, string.Join(" | ", MainFormHost.Errors.Select(e => e.ToString()).Concat(MainFormHost.Dialogs)));
                // The link row's variant_type_id must reach the type made on the type screen.
                Assert.Equal("Stole|Farver|Farve 918", Convert.ToString(Exec("SELECT c.categorie_name + '|' + g.group_name + '|' + t.type_name FROM variant_categorie_groups x"
                    + " JOIN variant_categories c ON c.id = x.categorie_id JOIN variant_groups g ON g.id = x.group_id JOIN variant_types t ON t.id = x.variant_type_id WHERE x.type = 1")));
                // The added value is Rød, and its item number is V-918.
                Assert.Equal("Rød|V-918", Convert.ToString(Exec("SELECT v.variant_value + '|' + x.item_no FROM variant_categorie_group_values x"
                    + " JOIN variant_categorie_groups g ON g.id = x.group_id JOIN variant_values v ON v.id = x.value_id WHERE x.type = 1")));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec(clean);
                ProductTools.GetStaticProductsList(true);
            }
        }

        [Fact]
        public void Production_variant_types_screen_adds_a_type_of_its_kind()
        {
            try { Assert.Equal("1|1", AddThroughRegister<Landaro.Functions.category_group_value_types>("Production", "Variant typer (MPS)", 4, "tbType", "Type 917", "variant_types", "type_name", "type")); }
            finally { Delete("variant_types", "type_name", "Type 917"); }
        }

        // "Efterberegn styklister": the prompt answered OK (its box checked, as it opens); each bill of materials
        // (product type 5) gets the cost of its components, one without components the cost 0.
        [Fact]
        public void Recalculating_bills_of_materials_costs_each_from_its_components_and_zeroes_an_empty_one()
        {
            _ = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            const string clean = "DELETE FROM VareSamle WHERE SamleVareNr = 'BOM-917'; DELETE FROM Vare WHERE VareNr IN ('BOM-917', 'DEL-917', 'TOM-917')";
            Exec(clean);
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, StdKost, StdSalg, is_active) VALUES (1, 'DEL-917', 1, 'Del', 0, 4, 6, 1)");
            // Both are type 5. BOM-917 starts at cost 0 with a component; TOM-917 starts at 7 with
            // none.
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, StdKost, is_active) VALUES (1, 'BOM-917', 1, 'Samlet', 5, 0, 1), (1, 'TOM-917', 1, 'Tom', 5, 7, 1)");
            // Three units of DEL-917 at cost 4 make BOM-917 cost 3 × 4 = 12.
            Exec("INSERT INTO VareSamle (Company, SamleVareNr, VareNr, Navn, Antal, LinieNr) VALUES (1, 'BOM-917', 'DEL-917', 'Del', 3, 1)");
            // The prompt opens with its box checked, so OK alone confirms the run.
            MainFormHost.OnDialog = f =>
            {
                if (!(f is Landaro.Functions.Prompt_single_checkbox)) return false;
                f.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                // Opening the menu entry runs the recalculation; what Open returns is not used.
                MainFormHost.Open<Form>("Inventory", "Efterberegn styklister", "", 3);

                Assert.Empty(MainFormHost.Errors);
                Assert.Equal(12m, Convert.ToDecimal(Exec("SELECT StdKost FROM Vare WHERE VareNr = 'BOM-917'")));
                // With no components the cost goes from 7 to 0.
                Assert.Equal(0m, Convert.ToDecimal(Exec("SELECT StdKost FROM Vare WHERE VareNr = 'TOM-917'")));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec(clean);
                ProductTools.GetStaticProductsList(true);
            }
        }

        // "Efterberegn styklister" with a bill of materials that has no product group: it is costed like any other.
        [Fact]
        public void Recalculating_bills_of_materials_costs_one_without_a_product_group()
        {
            _ = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            const string clean = "DELETE FROM VareSamle WHERE SamleVareNr = 'BOM-918'; DELETE FROM Vare WHERE VareNr IN ('BOM-918', 'DEL-918')";
            Exec(clean);
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, StdKost, StdSalg, is_active) VALUES (1, 'DEL-918', 1, 'Del', 0, 5, 6, 1)");
            // Inserted without Gruppe, so the product has no group.
            Exec("INSERT INTO Vare (Company, VareNr, Navn, VareType, StdKost, is_active) VALUES (1, 'BOM-918', 'Samlet', 5, 0, 1)");
            // Two units of DEL-918 at cost 5 give 2 × 5 = 10.
            Exec("INSERT INTO VareSamle (Company, SamleVareNr, VareNr, Navn, Antal, LinieNr) VALUES (1, 'BOM-918', 'DEL-918', 'Del', 2, 1)");
            MainFormHost.OnDialog = f =>
            {
                if (!(f is Landaro.Functions.Prompt_single_checkbox)) return false;
                f.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                MainFormHost.Open<Form>("Inventory", "Efterberegn styklister", "", 3);

                Assert.Empty(MainFormHost.Errors);
                Assert.Equal(10m, Convert.ToDecimal(Exec("SELECT StdKost FROM Vare WHERE VareNr = 'BOM-918'")));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec(clean);
                ProductTools.GetStaticProductsList(true);
            }
        }

        // "MPS Oversigt": the print prompt answered with the screen, the status question with "Åbne" (the open
        // production orders); the list report shows the open orders of the company.
        [Fact]
        public void Mps_overview_shows_the_open_production_orders_on_the_screen()
        {
            _ = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            const string clean = "DELETE FROM mps_table_tmp WHERE annex_no = 917";
            Exec(clean);
            // An open order (mps_status 0) under annex 917, which is all that clean removes.
            Exec("INSERT INTO mps_table_tmp (Company, annex_no, mps_status, item_number, item_name, quantity) VALUES (1, 917, 0, 'MPS-917', 'Produceret', 4)");
            // Saved because the print prompt's choice may change these globals, and they are
            // restored in finally.
            int output = GlobalVar.PrintOutputTo, copies = GlobalVar.PrintCopies;
            var answered = new System.Collections.Generic.HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                // A form already answered is reported handled again without being touched, so each
                // dialog is answered once.
                if (!answered.Add(f)) return true;
                if (f is Landaro.Functions.PromptPrint print)
                {
                    // Screen output makes the report come up as a preview that Open can return.
                    print.cbPrintTypeOutput.SelectedIndex = (int)RepOutputType.Screen;
                    f.DialogResult = DialogResult.OK;
                }
                else if (f.GetType().Name == "MessageBoxForm") f.DialogResult = DialogResult.Yes;
                else return false;
                return true;
            };
            try
            {
                var preview = MainFormHost.Open<Landaro.Reports.PreviewReport>("Production", "MPS Oversigt", "", 2);
                Assert.True(preview != null, string.Join(" | ", MainFormHost.Errors.Select(e => e.ToString()).Concat(MainFormHost.Dialogs)));
                // Reads the rows the report was filled with from its Produktion data source.
                var orders = (System.Data.DataTable)preview.previewControl.Report.GetDataSource("Produktion").Data;
                // Closed before asserting, so a failed assert does not leave the preview open.
                preview.Close();
                Assert.Contains(orders.Rows.Cast<System.Data.DataRow>(), r => Convert.ToString(r["item_number"]) == "MPS-917");
            }
            finally
            {
                MainFormHost.OnDialog = null;
                GlobalVar.PrintOutputTo = output;
                GlobalVar.PrintCopies = copies;
                Exec(clean);
            }
        }
    }
}
