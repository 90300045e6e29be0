using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Landaro.Vare;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The inventory jobs of InventoryMenuClicked (001 MainformLandaro.InventoryMenuClicked) that no other test runs to their result:
    // a product created and edited in the product catalogue ("Produkter").
    [Collection("Database")]
    public class ProductCatalogTests
    {
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static void Tool(Form form, string key) => RibbonKeysTests.Press(form, key);

        // Typing into a bound editor and leaving it writes the value to the row.
        private static void Type(Control editor, string text)
        {
            editor.Text = text;
            foreach (Binding b in editor.DataBindings) b.WriteValue();
        }

        private const string Clean = "DELETE FROM Vare WHERE VareNr IN ('NY-917', 'NY-918'); DELETE FROM VARGRP WHERE GruppeNr = 917;"
            + " DELETE FROM KONTSALE WHERE FraVareGruppe = 917; DELETE FROM KONTBUY WHERE FraVareGruppe = 917";

        // Adds a product through the toolbar in group 917, its price typed on the card that add opens, and saves it.
        private static void AddProduct(Form form, string number, string name)
        {
            Tool(form, "add");
            Type(Field<UltraTextEditor>(form, "eVareNr"), number);
            Type(Field<UltraTextEditor>(form, "eVarenavn"), name);
            var group = Field<UltraCombo>(form, "eGruppe");
            group.Value = 917;
            foreach (Binding b in group.DataBindings) b.WriteValue();
            Type(Field<UltraTextEditor>(form, "eStdSalg_generelt"), "150");
            Tool(form, "save");
        }

        // A saved new product reopens the catalogue (refresh_form): the open one is worked on.
        private static FormProductCatalog Catalog() =>
            MainFormHost.Main.MdiChildren.OfType<FormProductCatalog>().Single(f => !f.IsDisposed);

        // "Produkter": on an empty catalogue the screen opens without an error and a first product, added through
        // the toolbar in a group with its sales and purchase posting rules, is saved for the active company; a
        // second one with the same number is refused by the number's check, and saved under a number of its own;
        // edited and saved again, it keeps its number and takes the new name.
        [Fact]
        public void Product_catalog_creates_a_product_and_saves_an_edit_of_it()
        {
            _ = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            Exec(Clean + "; DELETE FROM Vare WHERE Company = 1");
            Exec("INSERT INTO VARGRP (Company, GruppeNr, Navn, Avance) VALUES (1, 917, 'Nye varer', 0);"
                + " INSERT INTO KONTSALE (Company, FraVareGruppe, TilVareGruppe, FraDebitorGruppe, TilDebitorGruppe, VareSalgFinansNr, VareForbrugFinansNr, LagerFinansNr) VALUES (1, 917, 917, 0, 999, '1010', '1310', '5500');"
                + " INSERT INTO KONTBUY (Company, FraVareGruppe, TilVareGruppe, FraKreditorGruppe, TilKreditorGruppe, VareKøbFinansNr, LagerRegFinansNr, LagerFinansNr) VALUES (1, 917, 917, 0, 999, '1310', '5510', '5500')");
            ProductTools.GetStaticProductsList(true);
            var shown = new System.Collections.Generic.List<string>();
            MainFormHost.OnDialog = f => { shown.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f)); return false; };
            try
            {
                Assert.True(MainFormHost.Open<FormProductCatalog>("Inventory", "Produkter", "", 1) != null, string.Join(" | ", MainFormHost.Errors.Select(e => e.ToString())));
                Application.DoEvents();
                Assert.Empty(shown);
                AddProduct(Catalog(), "NY-917", "Ny vare");
                Assert.Empty(MainFormHost.Errors);
                Assert.Equal("1|917|Ny vare|150", Convert.ToString(Exec(
                    "SELECT CAST(Company AS varchar(10)) + '|' + CAST(Gruppe AS varchar(10)) + '|' + Navn + '|' + CAST(CAST(StdSalg AS int) AS varchar(10)) FROM Vare WHERE VareNr = 'NY-917'")));

                var form = Catalog();
                AddProduct(form, "NY-917", "Anden vare");
                Assert.Equal(new[] { "Varenummer!: VareNr NY-917 findes i forvejen, kan ikke oprettes igen!" }, shown);
                Type(Field<UltraTextEditor>(form, "eVareNr"), "NY-918");
                Tool(form, "save");

                using (form = Catalog())
                {
                    Tool(form, "edit");
                    Type(Field<UltraTextEditor>(form, "eVarenavn"), "Rettet vare");
                    Tool(form, "save");
                }
                Assert.Empty(MainFormHost.Errors);
                Assert.Single(shown);
                Assert.Equal("2|Ny vare|Rettet vare", Convert.ToString(Exec("SELECT CAST(COUNT(*) AS varchar(10)) + '|'"
                    + " + MAX(CASE WHEN VareNr = 'NY-917' THEN Navn END) + '|' + MAX(CASE WHEN VareNr = 'NY-918' THEN Navn END) FROM Vare WHERE Company = 1")));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                foreach (var f in MainFormHost.Main.MdiChildren.OfType<FormProductCatalog>()) f.Dispose();
                Exec(Clean);
                ProductTools.GetStaticProductsList(true);
            }
        }
    }
}
