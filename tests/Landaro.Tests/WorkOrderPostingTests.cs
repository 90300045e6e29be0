using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.DAL;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The work order from its menu key to its invoice (WorkOrderMenuClicked "Arbejdsordre": Work_order_2024, its book
    // tool and finish prompt, and BookWorkOrder run by the main form's task loop, as background posting does).
    [Collection("Database")]
    public class WorkOrderPostingTests : IDisposable
    {
        private const string Customer = "WP-D1", Item = "WP-1", Item2 = "WP-2", Hour = "WP-T";

        public WorkOrderPostingTests()
        {
            var main = MainFormHost.Main;
            GlobalVar.WorkOrderToBook.Clear();
            GlobalVar.ActiveStdMomsKode = DBFirminfoFunc.GetFirmInfoStdMomsKode(GlobalVar.ActiveId);
            Clean();
            Exec("INSERT INTO KONTSALE (Company, FraVareGruppe, TilVareGruppe, FraDebitorGruppe, TilDebitorGruppe, VareSalgFinansNr, VareForbrugFinansNr, LagerFinansNr) VALUES (1, 0, 999, 0, 999, '1010', '1310', '5500');"
                + " INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'WP-D1', 'Værkstedskunde', 1, 'DKK', 1, 1, 1, 1);"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, Enhedsalg, Salgsmomskode, Transportmaade, is_active) VALUES (1, 'WP-1', 1, 'Pumpe', 40, 100, 40, 10, 2, 0, 'stk', 0, '0', 1), (1, 'WP-2', 1, 'Rør', 20, 50, 20, 20, 2, 0, 'stk', 0, '0', 1), (1, 'WP-T', 1, 'Montørtime', 300, 450, 300, 0, 0, 1, 'time', 0, '0', 1);");
            GlobalVar.FixedAccounts = null;
            Functions.InMemoryLists.Customers(true);
            ProductTools.GetStaticProductsList(true);
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
        }

        public void Dispose()
        {
            MainFormHost.OnDialog = null;
            GlobalVar.WorkOrderToBook.Clear();
            Clean();
            GlobalVar.FixedAccounts = null;
        }

        private static void Clean()
        {
            Exec("DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'WP-D1'); DELETE FROM FAKHVD_TMP WHERE FakKundeNr = 'WP-D1';"
                + " DELETE FROM OPGLIN_TMP WHERE wo_head_id IN (SELECT Id FROM OPGHVD_TMP WHERE FakKundeNr = 'WP-D1'); DELETE FROM OPGHVD_TMP WHERE FakKundeNr = 'WP-D1';"
                + " DELETE FROM OPGLIN WHERE wo_head_id IN (SELECT Id FROM OPGHVD WHERE FakKundeNr = 'WP-D1'); DELETE FROM OPGHVD WHERE FakKundeNr = 'WP-D1';"
                + " DELETE FROM InvenTransactions WHERE item_number IN ('WP-1', 'WP-2', 'WP-T');"
                + " DELETE FROM Debitor WHERE DebitorNr = 'WP-D1'; DELETE FROM Vare WHERE VareNr IN ('WP-1', 'WP-2', 'WP-T');"
                + " DELETE FROM KONTSALE WHERE Company = 1;");
        }

        internal static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        internal static object Call(object form, string name, params object[] args) =>
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        internal static void Tool(Form form, string key) =>
            Call(form, "UltraToolbarsManager1_ToolClick", Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)));

        // A new line at the bottom with the item typed in its number cell and the quantity in its own, each ended with Tab.
        internal static void AddLine(Work_order_2024 form, string item, decimal quantity)
        {
            Call(form, "InsertNewLine", new object[] { null });
            UltraGrid lines = Field<UltraGrid>(form, "GridLines");
            SalesOrderJobTests.TypeCell(lines, "VareNr", item, Keys.Tab);
            SalesOrderJobTests.TypeCell(lines, "Antal", quantity.ToString(), Keys.Tab);
        }

        // The main form's task loop, on a thread of its own as it runs it (the message boxes it raises are closed meanwhile).
        internal static void RunQueues()
        {
            var loop = new System.Threading.Thread(() => typeof(MainformLandaro).GetMethod("RunQueues", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(MainFormHost.Main, null));
            loop.Start();
            for (DateTime until = DateTime.Now.AddMinutes(3); !loop.Join(50) && DateTime.Now < until;) Application.DoEvents();
        }

        private static decimal Sum(string sql) => Convert.ToDecimal(Exec(sql));

        // The rows of a query, each as its values joined by ':' (numbers without trailing zeros), rows joined by '|'.
        private static string Rows(string sql)
        {
            var table = new DataTable();
            new SqlDataAdapter(sql, Conn).Fill(table);
            return string.Join("|", table.Rows.Cast<DataRow>().Select(r => string.Join(":", r.ItemArray.Select(v => v is decimal d ? d.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) : Convert.ToString(v)))));
        }

        // The finish prompt confirmed as it opens: a final invoice of the lines not yet invoiced, with its description line.
        internal static void Confirming() => MainFormHost.OnDialog = f =>
        {
            if (!(f is FinishWoPrompt finish) || finish.DialogResult != DialogResult.None) return false;
            finish.DialogResult = DialogResult.OK;
            return true;
        };

        [Fact]
        public void Work_order_with_a_material_and_an_hour_line_is_finished_into_an_invoice_and_archived()
        {
            using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
            {
                // Two orders one after the other through the add tool and its debtor search, the first saved and left (udlæs) before the second.
                Func<Form, bool> search = f =>
                {
                    if (!(f is Functions.search_form_debitor pick) || f.DialogResult != DialogResult.None) return false;
                    pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.First(r => Convert.ToString(r.Cells["DebitorNr"].Value) == Customer);
                    f.DialogResult = DialogResult.OK;
                    return true;
                };
                MainFormHost.OnDialog = search;
                Tool(form, "add");
                AddLine(form, Item, 1);
                Tool(form, "udlæs");
                Tool(form, "add");
                AddLine(form, Item, 2);
                AddLine(form, Item2, 10);
                AddLine(form, Hour, 3);
                Field<UltraGrid>(form, "GridLines").UpdateData();
                // While the order is open each typed line holds its item's type, stock code and group, and the
                // header its totals: 200 + 500 + 1350 with the customer's 25 % VAT.
                const string Open = "(SELECT MAX(Id) FROM OPGHVD_TMP WHERE FakKundeNr = 'WP-D1')";
                Assert.Equal("WP-1:0:2:1|WP-2:0:2:1|WP-T:1:0:1", Rows("SELECT VareNr, Varetype, LagerKode, VareGruppe FROM OPGLIN_TMP WHERE wo_head_id = " + Open + " ORDER BY LinieNr"));
                Assert.Equal("2050:512.5:2562.5", Rows("SELECT Subtotal, Moms, Ialt FROM OPGHVD_TMP WHERE Id = " + Open));
                Confirming();
                Tool(form, "book");
                // The same window adds the next order after the finish and shows it.
                MainFormHost.OnDialog = search;
                Tool(form, "add");
                Assert.Equal(Convert.ToString(Exec("SELECT MAX(BilagsNr) FROM OPGHVD_TMP WHERE FakKundeNr = 'WP-D1'")), Field<Control>(form, "tbBilagsNr").Text);
            }
            Assert.Empty(MainFormHost.Errors);
            // Posting in the background is the setting's default: the book tool locks the order and queues it for the task loop.
            Assert.Single(GlobalVar.WorkOrderToBook);
            RunQueues();

            // The final invoice finishes the order: it moves to the archive, and its lines to a draft invoice; the first (its
            // material line) and the one added after it (its empty line) stay open.
            Assert.Equal(2, Convert.ToInt32(Exec("SELECT COUNT(*) FROM OPGHVD_TMP WHERE FakKundeNr = 'WP-D1'")));
            Assert.Equal(1m, Sum("SELECT SUM(l.Antal) FROM OPGLIN_TMP l JOIN OPGHVD_TMP h ON h.Id = l.wo_head_id WHERE h.FakKundeNr = 'WP-D1' AND l.VareNr = '" + Item + "'"));
            Assert.Equal(3, Convert.ToInt32(Exec("SELECT COUNT(*) FROM OPGLIN l JOIN OPGHVD h ON h.Id = l.wo_head_id WHERE h.FakKundeNr = 'WP-D1'")));
            int draft = Convert.ToInt32(Exec("SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'WP-D1'"));
            Assert.Equal(2050m, Sum("SELECT SUM(Ialt) FROM FAKLIN_TMP WHERE FakHvd_id = " + draft));
            Assert.Equal(3m, Sum("SELECT SUM(Antal) FROM FAKLIN_TMP WHERE FakHvd_id = " + draft + " AND VareNr = 'WP-T'"));

            // The material line's stock goes out on the invoice's order line; the hour line moves no stock.
            Assert.Equal(-2m, Sum("SELECT COALESCE(SUM(quantity), 0) FROM InvenTransactions WHERE Company = 1 AND item_number = 'WP-1'"));
            Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM InvenTransactions WHERE item_number = 'WP-T'")));
        }

        // "Arbejdsordre arkiv": an order of two lines set to Færdig on its screen and archived with its Arkivere key, then
        // loaded in the archive and printed with each prompt on Skærm: Udskriv kladde shows the order with its lines,
        // Udskriv label the order, Plukliste its lines.
        [Fact]
        public void Archived_order_prints_its_draft_label_and_pick_list_with_its_lines()
        {
            MainFormHost.OnDialog = f =>
            {
                if (f.DialogResult != DialogResult.None) return false;
                if (f is Functions.PromptPrint_picklist pick) pick.cbPrintTypeOutput.SelectedIndex = (int)RepOutputType.Screen;
                else if (!(f is Functions.PromptPrint) && f.GetType().Name != "MessageBoxForm") return false;
                f.DialogResult = f is Functions.PromptPrint || f is Functions.PromptPrint_picklist ? DialogResult.OK : DialogResult.Yes;
                return true;
            };
            using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
            {
                Call(form, "ToolClick_add", Customer);
                AddLine(form, Item, 2);
                AddLine(form, Item2, 10);
                Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(form, "Cb_wo_status").Value = (int)OpgaveStatusTypes.Done;
                Tool(form, "arkivere");
            }
            int order = Convert.ToInt32(Exec("SELECT BilagsNr FROM OPGHVD WHERE FakKundeNr = 'WP-D1'"));
            using (var form = MainFormHost.Open<work_order>("WorkOrder", "Arbejdsordre arkiv", "", 1))
            {
                var orders = Field<UltraGrid>(form, "grid_list");
                orders.ActiveRow = orders.Rows.First(r => Convert.ToInt32(r.Cells["BilagsNr"].Value) == order);
                InventoryJobsTests.Press(form, "indlæs");
                var shown = new System.Collections.Generic.List<string>();
                foreach (string key in new[] { "print draft", "printlabel", "wo_orderpickinglist" })
                {
                    var before = MainFormHost.Main.MdiChildren;
                    InventoryJobsTests.Press(form, key);
                    using (var preview = MainFormHost.Main.MdiChildren.Except(before).OfType<Reports.PreviewReport>().Single())
                    {
                        var report = preview.previewControl.Report;
                        shown.Add(System.IO.Path.GetFileName(report.FileName) + ":" + ((DataTable)report.GetDataSource("Opgaver").Data).Rows[0]["BilagsNr"] + ":"
                            + string.Join(",", ((DataTable)report.GetDataSource("OpgaveLinjer").Data).Rows.Cast<DataRow>()
                                .Select(r => r["VareNr"] + " " + Convert.ToDecimal(r["Antal"]).ToString("0.##"))));
                    }
                }
                Assert.Equal(new[] { "WorkOrderCard_dk.frx", "ArOrdreLabel_dk.frx", "AO_plukliste_dk.frx" }.Select(f => f + ":" + order + ":WP-1 2,WP-2 10"), shown);
            }
            Assert.Empty(MainFormHost.Errors);
        }

        // An order made on the screen, archived with Arkivere and moved back with Flyt til åbne in Arbejdsordre arkiv:
        // loaded again, its Opsætning tab opens and is left for Liste, and the order keeps its profit flags.
        [Fact]
        public void Order_moved_back_from_the_archive_opens_and_leaves_its_settings_tab()
        {
            MainFormHost.OnDialog = f =>
            {
                if (f.GetType().Name != "MessageBoxForm" || f.DialogResult != DialogResult.None) return false;
                f.DialogResult = DialogResult.Yes;
                return true;
            };
            using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
            {
                Call(form, "ToolClick_add", Customer);
                Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(form, "Cb_wo_status").Value = (int)OpgaveStatusTypes.Done;
                Tool(form, "arkivere");
            }
            int order = Convert.ToInt32(Exec("SELECT BilagsNr FROM OPGHVD WHERE FakKundeNr = 'WP-D1'"));
            using (var form = MainFormHost.Open<work_order>("WorkOrder", "Arbejdsordre arkiv", "", 1))
            {
                var archived = Field<UltraGrid>(form, "grid_list");
                archived.ActiveRow = archived.Rows.First(r => Convert.ToInt32(r.Cells["BilagsNr"].Value) == order);
                InventoryJobsTests.Press(form, "movetoopen");
            }
            using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
            {
                var orders = Field<UltraGrid>(form, "Grid_list");
                orders.ActiveRow = orders.Rows.First(r => Convert.ToInt32(r.Cells["BilagsNr"].Value) == order);
                InventoryJobsTests.Press(form, "indlæs");
                var tabs = Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(form, "mcTab");
                tabs.SelectedTab = tabs.Tabs["WoSettings"];
                tabs.SelectedTab = tabs.Tabs[0];
                Assert.Equal(0, tabs.SelectedTab.Index);
            }
            Assert.Empty(MainFormHost.Errors);
            Assert.Equal(string.Join(":", Parameters.workorder_settings.wo_use_calc_line_profit, Parameters.workorder_settings.wo_use_calc_line_profit_product,
                    Parameters.workorder_settings.wo_use_calc_line_profit_services, Parameters.workorder_settings.wo_use_calc_line_profit_collection, Parameters.workorder_settings.wo_use_calc_line_profit_BOM),
                Rows("SELECT UseCalcLineProfit, UseCalcLineProfitProduct, UseCalcLineProfitServices, UseCalcLineProfitCollection, UseCalcLineProfitBOM FROM OPGHVD_TMP WHERE BilagsNr = " + order));
        }

        [Fact]
        public void Task_loop_leaves_a_queued_order_that_another_user_changed_since_it_was_booked()
        {
            using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
            {
                Call(form, "ToolClick_add", Customer);
                AddLine(form, Item, 1);
                Confirming();
                Tool(form, "book");
            }
            Exec("UPDATE OPGHVD_TMP SET m_by = 2 WHERE FakKundeNr = 'WP-D1'");
            RunQueues();

            Assert.Empty(GlobalVar.WorkOrderToBook);
            Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FAKHVD_TMP WHERE FakKundeNr = 'WP-D1'")));
            Assert.True(Convert.ToBoolean(Exec("SELECT Locked FROM OPGHVD_TMP WHERE FakKundeNr = 'WP-D1'")));
        }
    }
}
