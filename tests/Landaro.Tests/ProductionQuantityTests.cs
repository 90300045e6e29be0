/*
 * Seeds a chair item, P-206E, whose bill of materials holds four legs, C-206E. It then drives the
 * production screen through its toolbar and quantity button, and checks the stored order rows
 * afterwards. Every dialog the screen opens goes through one callback: the product search is given
 * the chair, and the quantity prompt takes the queued answers in turn. CleanUp runs before and
 * after the test, deleting child rows before their parents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // Produktioner (ProductionMenuClicked: mps_table_form): the quantity of an open production order changed through
    // its quantity button.
    [Collection("Database")]
    public class ProductionQuantityTests
    {
        /// <summary>
        /// Reads a field of any visibility by reflection; a wrong name makes GetField return null,
        /// and the call then throws.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Runs the form's toolbar handler directly with a fresh ButtonTool, so the key alone picks
        /// the action.
        /// </summary>
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        private static void CleanUp()
        {
            // Lines are found through their header rows, so this must run before the headers are
            // deleted.
            Exec("DELETE FROM mps_line_tmp WHERE hvd_id IN (SELECT id FROM mps_table_tmp WHERE item_number = 'P-206E')");
            Exec("DELETE FROM mps_table_tmp WHERE item_number = 'P-206E'");
            Exec("DELETE FROM InvenSum WHERE item_number IN ('P-206E', 'C-206E')");
            Exec("DELETE FROM InvenTransactions WHERE item_number IN ('P-206E', 'C-206E')");
            Exec("DELETE FROM VareSamle WHERE SamleVareNr = 'P-206E'");
            Exec("DELETE FROM Vare WHERE VareNr IN ('P-206E', 'C-206E')");
        }

        // An order of 3 chairs made with "add"; the quantity button pressed and "tre" typed for the new quantity: the
        // order keeps its 3 chairs and its 12 legs.
        [Fact]
        public void Production_quantity_typed_as_a_word_leaves_the_order_as_it_was()
        {
            _ = MainFormHost.Main;
            CleanUp();
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, StdKost, is_active) VALUES (1, 'P-206E', 1, 'Stol', 5, 1, 20, 1), (1, 'C-206E', 1, 'Ben', 0, 1, 5, 1)");
            // Four legs per chair, so an order of 3 chairs should need 3 x 4 = 12 legs.
            Exec("INSERT INTO VareSamle (Company, SamleVareNr, VareNr, Navn, Antal, StdKost, LinieNr) VALUES (1, 'P-206E', 'C-206E', 'Ben', 4, 5, 1)");
            // Reloads the cached product list so the items just inserted are known.
            ProductTools.GetStaticProductsList(true);
            // "3" answers the prompt raised while adding the order, and "tre" answers the prompt
            // from the quantity button.
            var typed = new Queue<string>(new[] { "3", "tre" });
            var answered = new HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                // A form already answered is passed over, so each dialog is set only once.
                if (!answered.Add(f)) return true;
                if (f is Landaro.Functions.search_form_products search)
                {
                    search.sel_product_no = "P-206E";
                    Field<UltraGrid>(search, "gridValgFrom").Rows.FirstOrDefault(r => Convert.ToString(r.Cells["VareNr"].Value) == "P-206E")?.Activate();
                    f.DialogResult = DialogResult.OK;
                }
                else if (f is Landaro.Produktion.FaerdigmeldStyklistePrompt prompt)
                {
                    prompt.tbAntalFaerdig.Text = typed.Dequeue();
                    f.DialogResult = DialogResult.OK;
                }
                else
                    f.DialogResult = f.GetType() == typeof(Form) ? DialogResult.Yes : DialogResult.Cancel;
                return true;
            };
            MainFormHost.Errors.Clear();
            try
            {
                using (var form = MainFormHost.Open<Landaro.Produktion.mps_table_form>("Production", "Produktioner", "", 0))
                {
                    Tool(form, "add");
                    Assert.Equal(3m, Convert.ToDecimal(Exec("SELECT quantity FROM mps_table_tmp WHERE item_number = 'P-206E'")));
                    Field<Infragistics.Win.Misc.UltraButton>(form, "bu_quantity_edit").PerformClick();
                }
                // An empty queue shows that the quantity prompt appeared twice.
                Assert.Empty(typed);
                Assert.Equal(3m, Convert.ToDecimal(Exec("SELECT quantity FROM mps_table_tmp WHERE item_number = 'P-206E'")));
                Assert.Equal(12m, Convert.ToDecimal(Exec("SELECT SUM(quantity) FROM mps_line_tmp WHERE item_number = 'C-206E'")));
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                // Clears the hook so this handler does not answer dialogs in later tests.
                MainFormHost.OnDialog = null;
                CleanUp();
            }
        }
    }
}
