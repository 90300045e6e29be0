using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.Vare;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // "Lageroptælling" typed as its user types: a count with four lines, three of them typed into the count cell's
    // editor, each ended with Enter (the screen's KeyDown commits the line and opens the next line's count).
    [Collection("Database")]
    public class StockCountEnterTests
    {
        private static readonly string[] Items = { "SC-1001", "SC-1002", "SC-1101", "SC-1102" };
        private static readonly string InItems = "('" + string.Join("', '", Items) + "')";

        private static void CleanUp()
        {
            Exec("DELETE FROM InvenJourName WHERE id IN (SELECT inven_jour_id FROM InvenJourEntries WHERE item_number IN " + InItems + ") OR JourName LIKE 'Optælling (admin)%'");
            Exec("DELETE FROM InvenJourEntries WHERE item_number IN " + InItems);
            Exec("DELETE FROM inven_counting WHERE VareNr IN " + InItems);
            Exec("DELETE FROM InvenTransactions WHERE item_number IN " + InItems);
            Exec("DELETE FROM InvenSum WHERE item_number IN " + InItems);
            Exec("DELETE FROM Vare WHERE VareNr IN " + InItems);
        }

        // A line's count typed into the count cell's editor (the cell clicked unless Enter on the line above opened it)
        // and Enter pressed there, as the message loop hands a key to the focused control (its PreProcessMessage:
        // ProcessCmdKey, then ProcessDialogKey up through its parents).
        private static void TypeEnter(UltraGrid grid, string item, string text)
        {
            var view = grid.InnerView;
            Application.DoEvents();
            view.Focus();
            int row = grid.Rows.Single(r => Convert.ToString(r.Cells["VareNr"].Value) == item).VisibleIndex;
            if (!view.IsCurrentCellInEditMode || view.CurrentCell.RowIndex != row || view.CurrentCell.OwningColumn.Name != "OptaltAntal")
            {
                view.CurrentCell = view["OptaltAntal", row];
                Assert.True(view.BeginEdit(true));
            }
            view.EditingControl.Text = text;
            var key = Message.Create(view.EditingControl.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
            Assert.Equal(PreProcessControlState.MessageProcessed, view.EditingControl.PreProcessControlMessage(ref key));
            Application.DoEvents();
            // Enter leaves the next line's count (on the last line its own) open to be typed.
            Assert.True(view.IsCurrentCellInEditMode);
            Assert.Equal(Math.Min(row + 1, grid.Rows.Count - 1), view.CurrentCell.RowIndex);
        }

        [Fact]
        public void Only_the_lines_typed_with_Enter_are_counted_and_posted()
        {
            _ = MainFormHost.Main;
            CleanUp();
            int location = Convert.ToInt32(Exec("SELECT MIN(id) FROM InvenLocation WHERE Company = 1"));
            foreach (string item in Items)
            {
                Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, StdKost, is_active, inventory) VALUES (1, '" + item + "', 1, 'Tællevare', 0, 1, 12, 1, 8)");
                Exec("INSERT INTO InvenTransactions (Company, trans_date, item_number, location_id, line_status, order_status, quantity, cost_price) VALUES (1, @d, '" + item + "', " + location + ", 0, 0, 8, 12)",
                    new System.Data.SqlClient.SqlParameter("@d", DateTime.Today.AddDays(-5)));
                Exec("INSERT INTO InvenSum (Company, item_number, location_id, inventory) VALUES (1, '" + item + "', " + location + ", 8)");
            }
            ProductTools.GetStaticProductsList(true);
            MainFormHost.Errors.Clear();
            try
            {
                using (var form = MainFormHost.Open<InventoryCount>("Inventory", "Lageroptælling", "", 3))
                {
                    InventoryJobsTests.Answering(location, () => InventoryJobsTests.Press(form, "Hent aktuelt lager"));
                    var grid = SalesOrderJobTests.Field<UltraGrid>(form, "gridVare");
                    Assert.Equal(Items, grid.Rows.Select(r => Convert.ToString(r.Cells["VareNr"].Value)).Where(Items.Contains).ToArray());
                    // The first two lines typed one after the other (a negative count is counted as 0), then the last line (the
                    // third is left as it is).
                    TypeEnter(grid, Items[0], "18");
                    TypeEnter(grid, Items[1], "-3");
                    TypeEnter(grid, Items[3], "3");
                    Assert.Equal("SC-1001:18.00:1|SC-1002:0.00:1|SC-1101:0.00:0|SC-1102:3.00:1", string.Join("|", Items.Select(i => Convert.ToString(Exec(
                        "SELECT VareNr + ':' + CAST(CAST(OptaltAntal AS decimal(18,2)) AS varchar(20)) + ':' + CAST(CAST(Opdateret AS int) AS varchar(1)) FROM inven_counting WHERE VareNr = '" + i + "'")))));
                    // Booked into a stock journal (the count is deleted and the grid bound again), which is posted.
                    InventoryJobsTests.Answering(location, () => SalesOrderJobTests.Field<Infragistics.Win.Misc.UltraButton>(form, "btn_book").PerformClick());
                }
                int journal = Convert.ToInt32(Exec("SELECT MAX(inven_jour_id) FROM InvenJourEntries WHERE item_number IN " + InItems));
                InventoryJobsTests.PostJournal(journal, location);

                Assert.Empty(MainFormHost.Errors);
                Assert.Equal("18|0|8|3", string.Join("|", Items.Select(i => Convert.ToDecimal(Exec("SELECT inventory FROM InvenSum WHERE item_number = '" + i + "' AND location_id = " + location)).ToString("0"))));
            }
            finally { CleanUp(); }
        }

        // A scanner file of the count (a profile of its own, "Varenr" and "Antal" taken into the count sheet's VareNr and
        // OptaltAntal) read into the count sheet that "Hent aktuelt lager" made: two lines of one product add up.
        [Fact]
        public void Count_file_with_two_lines_of_a_product_counts_their_sum()
        {
            _ = MainFormHost.Main;
            CleanUp();
            Exec("DELETE FROM ImportDef WHERE Name = 'Optælling SC'");
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "optaelling-944.csv");
            System.IO.File.WriteAllText(file, "Varenr,Antal\r\nSC-1001,3\r\nSC-1001,4\r\n");
            int location = Convert.ToInt32(Exec("SELECT MIN(id) FROM InvenLocation WHERE Company = 1"));
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, StdKost, is_active, inventory) VALUES (1, 'SC-1001', 1, 'Tællevare', 0, 1, 12, 1, 8)");
            Exec("INSERT INTO InvenTransactions (Company, trans_date, item_number, location_id, line_status, order_status, quantity, cost_price) VALUES (1, @d, 'SC-1001', " + location + ", 0, 0, 8, 12)",
                new System.Data.SqlClient.SqlParameter("@d", DateTime.Today.AddDays(-5)));
            Exec("INSERT INTO InvenSum (Company, item_number, location_id, inventory) VALUES (1, 'SC-1001', " + location + ", 8)");
            ProductTools.GetStaticProductsList(true);
            var fields = new System.Collections.Generic.Dictionary<string, string> { { "Varenr", "VareNr" }, { "Antal", "OptaltAntal" } };
            try
            {
                ReportScreensTests.Define<Landaro.GemDocuments.GemImportCSV>("Settings", "Data import", "Optælling SC", f =>
                    {
                        if (!(f is Landaro.ImportDef.Forms.Prompt_data_import choose)) return false;
                        choose.rdo_data_import.Value = (int)ImportDefType.InvenCount;
                        choose.DialogResult = DialogResult.OK;
                        return true;
                    },
                    csv =>
                    {
                        var header = SalesOrderJobTests.Field<Infragistics.Win.UltraWinEditors.UltraOptionSet>(csv, "rbColumnNamesLineOne");
                        header.Value = true;
                        header.DataBindings["Value"].WriteValue();
                    },
                    csv =>
                    {
                        foreach (System.Data.DataRow column in csv._dsLocalSettings.Tables["FileDefTable"].Rows)
                            if (fields.TryGetValue(Convert.ToString(column["FromFeltNavn"]), out string to)) { column["ToFeltNavn"] = to; column["DataToColoumn"] = true; }
                    }, file);
                int profile = Convert.ToInt32(Exec("SELECT Id FROM ImportDef WHERE Name = 'Optælling SC'"));
                using (var form = MainFormHost.Open<InventoryCount>("Inventory", "Lageroptælling", "", 3))
                {
                    InventoryJobsTests.Answering(location, () => InventoryJobsTests.Press(form, "Hent aktuelt lager"));
                    Functions.ImportFileFunc.AddFileData(file, new System.Data.DataTable(), SalesOrderJobTests.Field<System.Data.DataTable>(form, "_dt_inven_counting"), profile, ',', false);
                }
                Assert.Equal(7m, Convert.ToDecimal(Exec("SELECT OptaltAntal FROM inven_counting WHERE VareNr = 'SC-1001'")));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                CleanUp();
                Exec("DELETE FROM ImportDef WHERE Name = 'Optælling SC'");
                System.IO.File.Delete(file);
            }
        }
    }
}
