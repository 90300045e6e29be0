/*
 * Drives the POS register, pay-type and count-history screens the way a user would, against the
 * test database, then reads the saved rows back with SQL. Each test first points the static
 * GlobalVar at the test connection and makes company 1 active. It then writes the connection file
 * next to the test binaries and clears the table it checks. Its finally block deletes the file and
 * the rows it made. Field and Tool reach private members by reflection, so renaming a form's field
 * or toolbar handler breaks these tests only at run time.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Dallelix;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The POS screens that PosMenuClicked opens (001 MainformLandaro.PosMenuClicked).
    [Collection("Database")]
    public class PosTests
    {
        /// <summary>
        /// Reads a private instance field by its exact name; a wrong name makes GetField return
        /// null and the call fails with a NullReferenceException.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Calls the form's private toolbar handler with the form's own toolbar manager as sender
        /// and a new ButtonTool carrying the key, as a toolbar click would; the keys used here are
        /// add, save, edit and cancel.
        /// </summary>
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        [Fact]
        public void Register_screen_adds_two_registers_numbered_in_turn_for_the_active_company()
        {
            // GlobalVar is static and shared by every test in the collection, so each test sets it
            // again before opening a form.
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            // Starting from an empty table keeps the expected register numbers 1 and 2 independent
            // of earlier runs.
            Exec("DELETE FROM PosKasseKart");
            // A register is set up for a customer, so the screen lists the active ones.
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, is_active) VALUES (1, 'POS-1', 'Kontantkunde', 1)");
            try
            {
                using (var form = MainFormHost.Open<LandaroPosKasse>("Pos", "Kasse", "", 4))
                {
                    // Two registers, each added and saved in turn.
                    for (int i = 0; i < 2; i++)
                    {
                        // Each save comes before the next add, so the second register is numbered
                        // after the first one is stored.
                        Tool(form, "add");
                        Tool(form, "save");
                    }
                }

                // Builds "KasseNo|KasseTekst|Company" for numbers 1 and 2, so number, default text
                // and company are checked in one comparison, e.g. 2|Kasse 2|1.
                Assert.Equal(new[] { "1|Kasse 1|1", "2|Kasse 2|1" }, new[] { 1, 2 }.Select(n => Convert.ToString(Exec(
                    "SELECT CAST(KasseNo AS varchar(10)) + '|' + KasseTekst + '|' + CAST(Company AS varchar(10)) FROM PosKasseKart WHERE KasseNo = @n",
                    new System.Data.SqlClient.SqlParameter("@n", n)))).ToArray());
            }
            finally
            {
                // Cleanup runs even when an assertion fails, so later tests see no leftover
                // registers or customer.
                File.Delete(file);
                Exec("DELETE FROM PosKasseKart");
                Exec("DELETE FROM Debitor WHERE DebitorNr = 'POS-1'");
            }
        }

        // The register's cash balance (Beholdning) keeps its øre: Ret, Gem keeps 787,50; Ret, 1.250,75 typed, Gem stores it;
        // Ret, another amount typed, Fortryd shows the stored amount again.
        [Fact]
        public void Register_card_keeps_the_cash_balance_in_kroner_and_oere()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            Exec("DELETE FROM PosKasseKart");
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, is_active) VALUES (1, 'POS-1', 'Kontantkunde', 1)");
            // One register for company 1 with its cash balance at 787.50, linked to the customer
            // inserted just above.
            Exec("INSERT INTO PosKasseKart (Company, KasseNo, KasseTekst, Locked, DebitorNo, PosCardIntegration, DirectSaleF3, AfterCalcSameItem, UsePriceDiscount, PrintBonDirect,"
                + " UsePriceDiscountGroupOnly, UseFinance, BookedForced, MorgenBeholdning) VALUES (1, 1, 'Kasse 1', 0, 'POS-1', 0, 0, 0, 0, 0, 0, 1, 0, 787.50)");
            // Reads the balance fresh from the table on each call, so it shows what save actually
            // wrote.
            Func<decimal> stored = () => Convert.ToDecimal(Exec("SELECT MorgenBeholdning FROM PosKasseKart WHERE KasseNo = 1"));
            try
            {
                using (var form = MainFormHost.Open<LandaroPosKasse>("Pos", "Kasse", "", 4))
                {
                    var beholdning = Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(form, "tbBeholdning");
                    // Simulates typing: focus, select all so the keys replace the old value, one
                    // key event per character, then Tab to leave the editor so it takes the value.
                    Action<string> type = text =>
                    {
                        beholdning.Focus();
                        beholdning.SelectAll();
                        foreach (char ch in text) SalesOrderJobTests.Key(beholdning, ch);
                        SalesOrderJobTests.Press(beholdning, Keys.Tab);
                    };
                    // Edit then save with nothing typed must leave 787.50 stored and show it with
                    // a comma decimal separator.
                    Tool(form, "edit");
                    Tool(form, "save");
                    Assert.Equal(new object[] { 787.50m, "787,50" }, new object[] { stored(), beholdning.Text });
                    Tool(form, "edit");
                    // The period groups thousands and the comma marks decimals, so the stored
                    // value must be 1250.75.
                    type("1.250,75");
                    Tool(form, "save");
                    Assert.Equal(1250.75m, stored());
                    Tool(form, "edit");
                    type("99,25");
                    // Cancel after typing 99,25 must bring back the stored 1.250,75 rather than
                    // keep the typed amount.
                    Tool(form, "cancel");
                    Assert.Equal("1.250,75", beholdning.Text);
                }
            }
            finally
            {
                File.Delete(file);
                Exec("DELETE FROM PosKasseKart");
                Exec("DELETE FROM Debitor WHERE DebitorNr = 'POS-1'");
            }
        }

        // Ticking a check box and leaving it writes its state to the bound row.
        private static void Tick(Form form, string box)
        {
            // The field names start with rb, but the controls are read as CheckBox.
            var check = Field<CheckBox>(form, box);
            check.Checked = true;
            // WriteValue pushes the state to the bound row at once, so the following save sees it.
            check.DataBindings["Checked"].WriteValue();
        }

        // "Betalingstyper": two types added in turn, each saved with its own flags (cash counted and rounded; the card
        // automatic), inactive, for the active company.
        [Fact]
        public void Pay_types_screen_adds_two_types_each_with_its_own_flags()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            Exec("DELETE FROM PosPayType");
            try
            {
                using (var form = MainFormHost.Open<NorroNixTypes>("Pos", "Betalingstyper", "", 4))
                {
                    var text = Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(form, "tbText");
                    // Each entry is the pay type's name followed by the two check boxes to tick
                    // for it.
                    foreach (var type in new[] { new[] { "Kontant", "rbIsCountType", "rbIsRoundingType" }, new[] { "Dankort", "rbIsBetalingsKort", "rbIsAutomaticCard" } })
                    {
                        Tool(form, "add");
                        text.Text = type[0];
                        // Leaving the field writes it to the bound row.
                        text.DataBindings["text"].WriteValue();
                        Tick(form, type[1]);
                        Tick(form, type[2]);
                        Tool(form, "save");
                    }
                }

                // Returns
                // Company|IsActive|IsBetalingsKort|IsAutomaticCard|IsCountType|IsRoundingType as
                // 0/1 digits for one pay type.
                Func<string, string> flags = type => Convert.ToString(Exec("SELECT CAST(Company AS varchar(10)) + '|' + CAST(CAST(IsActive AS int) AS varchar(10))"
                    + " + '|' + CAST(CAST(IsBetalingsKort AS int) AS varchar(10)) + '|' + CAST(CAST(IsAutomaticCard AS int) AS varchar(10)) + '|' + CAST(CAST(IsCountType AS int) AS varchar(10))"
                    + " + '|' + CAST(CAST(IsRoundingType AS int) AS varchar(10)) FROM PosPayType WHERE PayType = @t", new System.Data.SqlClient.SqlParameter("@t", type)));
                // Kontant gives 1|0|0|0|1|1 (counted and rounded) and the card type 1|0|1|1|0|0;
                // IsActive is 0 for both because it is never ticked.
                Assert.Equal(new[] { "1|0|0|0|1|1", "1|0|1|1|0|0" }, new[] { flags("Kontant"), flags("Dankort") });
            }
            finally
            {
                File.Delete(file);
                Exec("DELETE FROM PosPayType");
            }
        }

        [Fact]
        public void Count_history_lists_the_counts_of_the_active_company_oldest_first()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            Exec("DELETE FROM PosCounted");
            // Two counts for company 1, with register 1 on the earlier date, and one for company 2
            // that must not appear.
            Exec("INSERT INTO PosCounted (Company, CountDate, KasseNo, CountOfDay) VALUES (1, '2026-01-02', 1, 100), (1, '2026-01-05', 2, 250), (2, '2026-01-06', 1, 999)");
            try
            {
                using (var form = MainFormHost.Open<LandaroCounted>("Pos", "Historik optælling", "", 1))
                {

                    var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "gridPosCounted");
                    // Two rows means the company 2 row was filtered out; register 1 before 2 shows
                    // the earlier count comes first.
                    Assert.Equal(2, grid.Rows.Count);
                    Assert.Equal(1, Convert.ToInt32(grid.Rows[0].Cells["KasseNo"].Value));
                    Assert.Equal(2, Convert.ToInt32(grid.Rows[1].Cells["KasseNo"].Value));
                }
            }
            finally
            {
                File.Delete(file);
                Exec("DELETE FROM PosCounted");
            }
        }
    }
}
