/*
 * Tests for posting a production order on the production screen, run against the shared test
 * database. ProduceChairs seeds a chair item P-918 whose bill of materials takes four legs C-918,
 * then opens mps_table_form. It adds an order through the "add" tool and then runs the tools the
 * test names. A dialog hook fills the product search and the completion prompt, records each
 * message box's text and answers it. The tests then read stock, archive and number-series rows to
 * see what posting did. CleanUp removes every seeded row and restores the fixed-accounts rows both
 * before and after each run.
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
    // Posting a production order (ProductionMenuClicked "Produktioner": mps_table_form): the order made for a product
    // with a bill of materials, after-calculated and posted draws its materials from stock and receives the product.
    [Collection("Database")]
    public class PosSaleAndProductionTests
    {
        /// <summary>
        /// Reads an instance field by name through reflection, public or private. A misspelt name
        /// makes GetField return null, so the call throws NullReferenceException rather than
        /// returning a default.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Acts as a toolbar click: the form's private ToolClick handler is invoked with the form's
        /// own toolbar manager and a new ButtonTool carrying the key, so the handler's switch on
        /// the tool key runs as if the button had been pressed.
        /// </summary>
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        /// <summary>
        /// Line rows go before their heads, because mps_line_tmp is matched through a subquery on
        /// mps_table_tmp and would find nothing once the heads were gone.
        /// </summary>
        private static void CleanUp()
        {
            Exec("DELETE FROM mps_line_tmp WHERE hvd_id IN (SELECT id FROM mps_table_tmp WHERE item_number = 'P-918')");
            Exec("DELETE FROM mps_table_tmp WHERE item_number = 'P-918'");
            Exec("DELETE FROM mps_line WHERE item_number = 'C-918'");
            Exec("DELETE FROM mps_table WHERE item_number = 'P-918'");
            Exec("DELETE FROM InvenSum WHERE item_number IN ('P-918', 'C-918')");
            Exec("DELETE FROM InvenTransactions WHERE item_number IN ('P-918', 'C-918')");
            Exec("DELETE FROM VareSamle WHERE SamleVareNr = 'P-918'");
            Exec("DELETE FROM Vare WHERE VareNr IN ('P-918', 'C-918')");
            // The company's fixed accounts back in place after a run without them; the stock postings of the runs gone.
            Exec("UPDATE FasteKonti SET Company = 1 WHERE Company = -1");
            // Reset together with the FasteKonti update above, so a value set while the rows were
            // moved aside is not used by the next run.
            GlobalVar.FixedAccounts = null;
            Exec("DELETE FROM Finansposter WHERE Company = 1 AND KontoNr IN ('5520', '1320')");
        }

        /// <summary>
        /// Shared by every test of the class and passed into the completion prompt as the number
        /// finished. The negative test sets it to "-3" and restores "3" in its finally block.
        /// </summary>
        private static string chairs = "3";

        // Makes a production order of `chairs` chairs (4 legs each) through the screen's "add", then runs the given tools;
        // the question to post is answered Yes and the texts of the messages shown are returned.
        private static List<string> ProduceChairs(bool fixedAccounts, params string[] tools)
        {
            // The getter is run only for its effect; the value is discarded.
            _ = MainFormHost.Main;
            CleanUp();
            // The chair costs what its legs cost, so that the posting balances.
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, StdKost, is_active) VALUES (1, 'P-918', 1, 'Stol', 5, 1, 20, 1), (1, 'C-918', 1, 'Ben', 0, 1, 5, 1)");
            // Four legs at 5 each per chair, so 3 chairs finished draw 12 legs and cost 3 × 20 =
            // 60.
            Exec("INSERT INTO VareSamle (Company, SamleVareNr, VareNr, Navn, Antal, StdKost, LinieNr) VALUES (1, 'P-918', 'C-918', 'Ben', 4, 5, 1)");
            // Without the company's fixed accounts (error, rounding and stock accounts) the row is set aside until CleanUp.
            if (!fixedAccounts)
                Exec("UPDATE FasteKonti SET Company = -1 WHERE Company = 1");
            // Built again with true after the inserts; the search handler below looks for a P-918
            // row in the grid.
            ProductTools.GetStaticProductsList(true);
            var messages = new List<string>();
            // Holds each dialog form the hook has already handled.
            var answered = new HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                // Add returns false for a form seen before, so a second call for the same form
                // returns at once and leaves its DialogResult alone.
                if (!answered.Add(f)) return true;
                if (f is Landaro.Functions.search_form_products search)
                {
                    search.sel_product_no = "P-918";
                    // The ?. leaves nothing activated when no P-918 row is in the grid;
                    // sel_product_no is set either way.
                    Field<UltraGrid>(search, "gridValgFrom").Rows.FirstOrDefault(r => Convert.ToString(r.Cells["VareNr"].Value) == "P-918")?.Activate();
                    f.DialogResult = DialogResult.OK;
                }
                else if (f is Landaro.Produktion.FaerdigmeldStyklistePrompt prompt)
                {
                    prompt.tbAntalFaerdig.Text = chairs;
                    f.DialogResult = DialogResult.OK;
                }
                else
                {
                    // The message box (a plain form of labels): its texts are kept, a question is answered Yes.
                    messages.Add(string.Join(" ", f.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).Select(c => c.Text).Where(t => t.Length > 0)));
                    // Only a plain Form gets Yes; any subclass that reaches this branch is
                    // cancelled.
                    f.DialogResult = f.GetType() == typeof(Form) ? DialogResult.Yes : DialogResult.Cancel;
                }
                return true;
            };
            // Cleared here so that the Assert.Empty after the form closes only sees errors raised
            // during this run.
            MainFormHost.Errors.Clear();
            try
            {
                using (var form = MainFormHost.Open<Landaro.Produktion.mps_table_form>("Production", "Produktioner", "", 0))
                {
                    // "add" must run first: it makes the order that the following tools calculate
                    // and post.
                    Tool(form, "add");
                    foreach (string tool in tools) Tool(form, tool);
                }
            }
            finally { MainFormHost.OnDialog = null; }
            Assert.Empty(MainFormHost.Errors);
            return messages;
        }

        /// <summary>
        /// COALESCE makes an item with no InvenSum rows read as 0 rather than null.
        /// </summary>
        private static decimal OnHand(string item) =>
            Convert.ToDecimal(Exec("SELECT COALESCE(SUM(inventory), 0) FROM InvenSum WHERE Company = 1 AND item_number = @i", new System.Data.SqlClient.SqlParameter("@i", item)));

        [Fact]
        public void Production_order_posted_draws_its_materials_from_stock_and_is_archived_under_its_document_number()
        {
            try
            {
                // The series' next number before posting. If it reads 40, the archived order must
                // carry 40 and the series must then hold 41.
                int next = Convert.ToInt32(Exec("SELECT Bilag FROM NummerSerie WHERE Company = 1 AND SerieNavn = 'Produktion done' AND Modul = 'Produktion'"));
                var messages = ProduceChairs(true, "mps_calc_after", "book");
                Assert.Equal(new[] { "Færdigmelding Vil du færdigmelde P-918\nAntal: 3,00?" }, messages);
                // 3 chairs × 4 legs drawn: legs go to -12, since the seed puts no legs in stock.
                Assert.Equal(-12m, OnHand("C-918"));
                Assert.Equal(3m, OnHand("P-918"));
                // The posted order leaves the open orders for the archive, under the next number of its series.
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM mps_table_tmp WHERE item_number = 'P-918'")));
                Assert.Equal(3m, Convert.ToDecimal(Exec("SELECT quantity FROM mps_table WHERE Company = 1 AND item_number = 'P-918'")));
                using (var form = MainFormHost.Open<Landaro.Produktion.mps_table_form>("Production", "Produktions arkiv", "", 1))
                    Assert.Equal(next, Convert.ToInt32(Field<System.Data.DataTable>(form, "_dt_heads_list").Rows.Cast<System.Data.DataRow>()
                        .Single(r => Convert.ToString(r["item_number"]) == "P-918")["annex_no"]));
                // Posting takes the number and advances the series by exactly one.
                Assert.Equal(next + 1, Convert.ToInt32(Exec("SELECT Bilag FROM NummerSerie WHERE Company = 1 AND SerieNavn = 'Produktion done' AND Modul = 'Produktion'")));
            }
            finally { CleanUp(); }
        }

        [Fact]
        public void Production_order_of_a_negative_quantity_puts_its_materials_back_in_stock()
        {
            try
            {
                chairs = "-3";
                var messages = ProduceChairs(true, "mps_calc_after", "book");
                Assert.Equal(new[] { "Færdigmelding Vil du færdigmelde P-918\nAntal: -3,00?" }, messages);
                // -3 chairs × 4 legs: 12 legs come back and the chair count goes to -3.
                Assert.Equal(12m, OnHand("C-918"));
                Assert.Equal(-3m, OnHand("P-918"));
            }
            finally { chairs = "3"; CleanUp(); }
        }

        [Fact]
        public void Production_order_is_not_posted_before_its_after_calculation_nor_without_the_fixed_accounts()
        {
            try
            {
                // Posting without "mps_calc_after" first is refused, and no archive row is
                // written.
                var early = ProduceChairs(true, "book");
                Assert.Equal(new[] { "Fejlmeddelser! Produktion skal have status Efterkalkuleret før bogføringen" }, early);
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM mps_table WHERE item_number = 'P-918'")));

                // Fixed accounts moved aside: the after-calculation runs, but posting fails on the
                // fixed-accounts check.
                var unset = ProduceChairs(false, "mps_calc_after", "book");
                Assert.Contains("Fejlmeddelser! Bogføringfejl: 1 af 7\n\nFastekonti fejl: Kartotek indeholder ingen data!!", unset);
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM mps_table WHERE item_number = 'P-918'")));
                // The failed posting leaves the open order in place, and there is exactly one,
                // since ProduceChairs ran CleanUp before making it.
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM mps_table_tmp WHERE item_number = 'P-918'")));
            }
            finally { CleanUp(); }
        }
    }
}
