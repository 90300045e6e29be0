/*
 * One test seeds an assembly, I21-S, made of one I21-A and two I21-B per set, adds three sets to a
 * new order and prints the order's pick list to screen. It then reads the rows the report was
 * filled with. I21-A points to the storage position I21-Hylde. I21-B points to an id one past the
 * highest position id, so no position row exists for it. The constructor clears leftovers and
 * seeds the data, and Dispose clears it again.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.WorkOrderPostingTests;

namespace Landaro.Tests
{
    // "Arbejdsordre" Plukliste (wo_orderpickinglist) of an order with an assembly (Sammenlagt) whose part's storage
    // position was deleted: the list still prints, that part with a blank position and the other with its own.
    [Collection("Database")]
    public class WorkOrderPickListTests : IDisposable
    {
        /// <summary>
        /// Lines are deleted before their heads and assembly rows before their items. The last
        /// statement removes every KONTSALE row of company 1, not only the one seeded here.
        /// </summary>
        private const string Clean = "DELETE FROM OPGLIN_TMP WHERE wo_head_id IN (SELECT Id FROM OPGHVD_TMP WHERE FakKundeNr = 'I21-D');"
            + " DELETE FROM OPGHVD_TMP WHERE FakKundeNr = 'I21-D'; DELETE FROM VareSamle WHERE SamleVareNr = 'I21-S'; DELETE FROM InvenPosition WHERE name = 'I21-Hylde';"
            + " DELETE FROM Debitor WHERE DebitorNr = 'I21-D'; DELETE FROM Vare WHERE VareNr LIKE 'I21-%'; DELETE FROM KONTSALE WHERE Company = 1;";

        public WorkOrderPickListTests()
        {
            var main = MainFormHost.Main;
            // Clean runs first so leftover rows cannot clash with the inserts. I21-A takes
            // MAX(id), the position just inserted, and I21-B takes MAX(id) + 1, an id with no row
            // behind it.
            Exec(Clean + " INSERT INTO KONTSALE (Company, FraVareGruppe, TilVareGruppe, FraDebitorGruppe, TilDebitorGruppe, VareSalgFinansNr, VareForbrugFinansNr, LagerFinansNr) VALUES (1, 0, 999, 0, 999, '1010', '1310', '5500');"
                + " INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'I21-D', 'Kunde', 1, 'DKK', 1, 1, 1, 1);"
                + " INSERT INTO InvenPosition (Company, name) VALUES (1, 'I21-Hylde');"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, Enhedsalg, Salgsmomskode, Transportmaade, is_active, InvenPosition_id) VALUES"
                + " (1, 'I21-S', 1, 'Pumpesæt', 100, 200, 100, 5, 2, 55, 'stk', 0, '0', 1, NULL), (1, 'I21-A', 1, 'Pumpe', 40, 80, 40, 5, 2, 0, 'stk', 0, '0', 1, (SELECT MAX(id) FROM InvenPosition)),"
                + " (1, 'I21-B', 1, 'Rør', 20, 40, 20, 5, 2, 0, 'stk', 0, '0', 1, (SELECT MAX(id) + 1 FROM InvenPosition));"
                + " INSERT INTO VareSamle (Company, SamleVareNr, VareNr, Navn, Antal, StdKost, Enhed, LinieNr, StdSalg) VALUES (1, 'I21-S', 'I21-A', 'Pumpe', 1, 40, 'stk', 1, 80), (1, 'I21-S', 'I21-B', 'Rør', 2, 20, 'stk', 2, 40);");
            Functions.InMemoryLists.Customers(true);
            ProductTools.GetStaticProductsList(true);
            // Errors from earlier tests are cleared so the final Assert.Empty checks this test
            // alone.
            MainFormHost.Errors.Clear();
        }

        public void Dispose()
        {
            // Cleared so the pick-list handler cannot answer dialogs in later tests.
            MainFormHost.OnDialog = null;
            Exec(Clean);
        }

        [Fact]
        public void Pick_list_shows_an_assembly_part_whose_position_was_deleted_with_a_blank_position()
        {
            MainFormHost.OnDialog = f =>
            {
                // Forms that already have a result, and any form that is not the pick-list prompt,
                // are left to other handling.
                if (f.DialogResult != DialogResult.None || !(f is Functions.PromptPrint_picklist pick)) return false;
                // Screen output makes the report open as a preview MDI child, which the test then
                // finds.
                pick.cbPrintTypeOutput.SelectedIndex = (int)RepOutputType.Screen;
                f.DialogResult = DialogResult.OK;
                return true;
            };
            using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
            {
                Call(form, "ToolClick_add", "I21-D");
                AddLine(form, "I21-S", 3);
                // The MDI children before the tool runs, so Except leaves only the newly opened
                // preview.
                var before = MainFormHost.Main.MdiChildren;
                Tool(form, "wo_orderpickinglist");
                // Single fails unless exactly one new preview opened.
                using (var preview = MainFormHost.Main.MdiChildren.Except(before).OfType<Reports.PreviewReport>().Single())
                    Assert.Equal("I21-A 3 I21-Hylde|I21-B 6 ", string.Join("|", ((DataTable)preview.previewControl.Report.GetDataSource("VareSamle_level_1").Data).Rows
                        .Cast<DataRow>().Select(r => r["VareNr"] + " " + Convert.ToDecimal(r["antal_pick"]).ToString("0.##") + " " + r["InvenPosition_text"])));
            }
            // Any error raised while printing fails the test.
            Assert.Empty(MainFormHost.Errors);
        }
    }
}
