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
    // The inventory jobs of InventoryMenuClicked (001 MainformLandaro.4) that no other test runs to their result:
    // a product created and edited in the product catalogue ("Produkter").
    [Collection("Database")]
    public class Issue17JobsTests
    {
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        // Typing into a bound editor and leaving it writes the value to the row.
        private static void Type(Control editor, string text)
        {
            editor.Text = text;
            foreach (Binding b in editor.DataBindings) b.WriteValue();
        }

        private const string Clean = "DELETE FROM Vare WHERE VareNr IN ('NY-917', 'GL-917'); DELETE FROM VARGRP WHERE GruppeNr = 917;"
            + " DELETE FROM KONTSALE WHERE FraVareGruppe = 917; DELETE FROM KONTBUY WHERE FraVareGruppe = 917";

        // "Produkter": a product added through the toolbar, in a group with its sales and purchase posting rules,
        // is saved for the active company; edited and saved again, it keeps its number and takes the new name.
        [Fact]
        public void Product_catalog_creates_a_product_and_saves_an_edit_of_it()
        {
            _ = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            Exec(Clean);
            // A catalogue that holds a product already (the screen shows the first one's detail as it opens).
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, is_active) VALUES (1, 'GL-917', 1, 'Gammel vare', 40, 100, 1)");
            Exec("INSERT INTO VARGRP (Company, GruppeNr, Navn, Avance) VALUES (1, 917, 'Nye varer', 0);"
                + " INSERT INTO KONTSALE (Company, FraVareGruppe, TilVareGruppe, FraDebitorGruppe, TilDebitorGruppe, VareSalgFinansNr, VareForbrugFinansNr, LagerFinansNr) VALUES (1, 917, 917, 0, 999, '1010', '1310', '5500');"
                + " INSERT INTO KONTBUY (Company, FraVareGruppe, TilVareGruppe, FraKreditorGruppe, TilKreditorGruppe, VareKøbFinansNr, LagerRegFinansNr, LagerFinansNr) VALUES (1, 917, 917, 0, 999, '1310', '5510', '5500')");
            ProductTools.GetStaticProductsList(true);
            try
            {
                using (var form = MainFormHost.Open<FormProductCatalog>("Inventory", "Produkter", "", 1))
                {
                    Assert.True(form != null, string.Join(" | ", MainFormHost.Errors.Select(e => e.ToString())));
                    Tool(form, "add");
                    Type(Field<UltraTextEditor>(form, "eVareNr"), "NY-917");
                    Type(Field<UltraTextEditor>(form, "eVarenavn"), "Ny vare");
                    var group = Field<UltraCombo>(form, "eGruppe");
                    group.Value = 917;
                    foreach (Binding b in group.DataBindings) b.WriteValue();
                    Type(Field<UltraTextEditor>(form, "eStdSalg"), "150");
                    Tool(form, "save");
                    Assert.Empty(MainFormHost.Errors);
                    Assert.Equal("1|917|Ny vare|150", Convert.ToString(Exec(
                        "SELECT CAST(Company AS varchar(10)) + '|' + CAST(Gruppe AS varchar(10)) + '|' + Navn + '|' + CAST(CAST(StdSalg AS int) AS varchar(10)) FROM Vare WHERE VareNr = 'NY-917'")));

                    Tool(form, "edit");
                    Type(Field<UltraTextEditor>(form, "eVarenavn"), "Rettet vare");
                    Tool(form, "save");
                }
                Assert.Empty(MainFormHost.Errors);
                Assert.Empty(MainFormHost.Dialogs);
                Assert.Equal("1|Rettet vare", Convert.ToString(Exec(
                    "SELECT CAST(COUNT(*) AS varchar(10)) + '|' + MAX(Navn) FROM Vare WHERE VareNr = 'NY-917'")));
            }
            finally
            {
                Exec(Clean);
                ProductTools.GetStaticProductsList(true);
            }
        }
    }
}
