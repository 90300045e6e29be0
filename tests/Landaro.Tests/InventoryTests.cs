using System;
using System.IO;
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
    // The inventory screens that InventoryMenuClicked opens (001 MainformLandaro.4).
    [Collection("Database")]
    public class InventoryTests
    {
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        // Typing into a bound editor and leaving it writes the value to the row.
        private static void Type(Control editor, string text)
        {
            editor.Text = text;
            foreach (Binding b in editor.DataBindings) b.WriteValue();
        }

        [Fact]
        public void Product_groups_screen_adds_a_group_and_saves_it_for_the_active_company()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            Exec("DELETE FROM VARGRP WHERE GruppeNr = 917");
            try
            {
                // As the "ProductGroups" key opens it.
                using (var form = new VareGrupper { Text = "Produkt grupper opsætning", StartPosition = FormStartPosition.Manual, Top = 0, Left = 0 })
                {
                    form.Show();
                    Application.DoEvents();

                    Tool(form, "add");
                    Type(Field<UltraTextEditor>(form, "eNr"), "917");
                    Type(Field<UltraTextEditor>(form, "eNavn"), "Reservedele");
                    Tool(form, "save");
                }

                Assert.Equal("1|Reservedele", Convert.ToString(Exec(
                    "SELECT CAST(Company AS varchar(10)) + '|' + Navn FROM VARGRP WHERE GruppeNr = 917")));
            }
            finally
            {
                File.Delete(file);
                Exec("DELETE FROM VARGRP WHERE GruppeNr = 917");
            }
        }
    }
}
