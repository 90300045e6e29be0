/*
 * Tests the grid pick-list dialog. The first test binds a three-row product table and checks that
 * the first row is selected, that the chosen columns are laid out, that an edit is written back to
 * the table and that the search box filters the rows. The second test calls the static SearchData
 * on a plain grid to check matching with a prefix and with an exact value.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GlobalFormLib;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Landaro.Tests
{
    // The pick-from-a-list dialog (031 GlobalFormLib SelectSearchFromGridForm) that many jobs open: its grid shows the
    // caller's rows, its own InitializeLayout handler sets the columns, typing filters, and edits reach the data.
    public class GridSelectionTests
    {
        /// <summary>
        /// Three products with number, name and price; the tests rely on this row order.
        /// </summary>
        private static DataTable Products()
        {
            var dt = new DataTable("Vare");
            dt.Columns.Add("VareNr", typeof(string));
            dt.Columns.Add("Navn", typeof(string));
            dt.Columns.Add("Pris", typeof(decimal));
            dt.Rows.Add("100", "Skruer", 10m);
            dt.Rows.Add("200", "Søm", 5m);
            dt.Rows.Add("300", "Skiver", 2m);
            return dt;
        }

        [Fact]
        public void Dialog_shows_the_rows_lays_out_the_chosen_fields_filters_and_writes_edits_back()
        {
            DataTable dt = Products();
            // Fields 0 and 1, VareNr and Navn, are the chosen ones; Pris is not.
            using (var form = new SelectSearchFromGridForm { _dtValgFra = dt, _field1 = 0, _field1str = "VareNr", _field2 = 1, _field2str = "Navn" })
            {
                form.Show();
                Application.DoEvents();
                UltraGrid grid = form.gridValgFrom;

                Assert.Equal(3, grid.Rows.Count);
                // The first row starts out selected.
                Assert.True(grid.Rows[0].Selected);
                UltraGridBand band = grid.DisplayLayout.Bands[0];
                Assert.Equal("Navn", band.Columns[1].Header.Caption);
                Assert.False(band.Columns[1].Hidden);
                // Pris, which is not among the chosen fields, is hidden.
                Assert.True(band.Columns[2].Hidden);

                int updates = 0;
                grid.AfterCellUpdate += (s, e) => updates++;
                grid.Rows[1].Cells["Navn"].Value = "Søm, galv.";
                // The edit went straight into the caller's DataTable and raised AfterCellUpdate
                // once.
                Assert.Equal("Søm, galv.", dt.Rows[1]["Navn"]);
                Assert.Equal(1, updates);

                // Typing "Sk" leaves Skruer and Skiver; the edited Søm row holds no "Sk".
                form.tbSearchText.Text = "Sk";
                Assert.Equal(new[] { "100", "300" }, grid.Rows.Select(r => (string)r.Cells["VareNr"].Value).ToArray());
                form.Close();
            }
        }

        [Fact]
        public void Search_prefix_picks_the_cell_and_an_unmatched_text_finds_nothing()
        {
            using (var form = new Form())
            {
                var grid = new UltraGrid();
                form.Controls.Add(grid);
                grid.DataSource = Products();
                form.Show();

                // With the "2/" prefix, "Ski" finds the Skiver row: SearchData returns 1 and makes
                // row 300 active.
                Assert.Equal(1, SelectSearchFromGridForm.SearchData(-1, "2/Ski", grid, -1));
                Assert.Equal("300", grid.ActiveRow.Cells[0].Value);
                // The plain text "200" matches product 200.
                Assert.Equal(1, SelectSearchFromGridForm.SearchData(-1, "200", grid, -1));
                Assert.Equal("200", grid.ActiveRow.Cells[0].Value);
                // "20" alone finds nothing: 0 is returned and no row is selected.
                Assert.Equal(0, SelectSearchFromGridForm.SearchData(-1, "20", grid, -1));
                Assert.Empty(grid.Selected.Rows);
                form.Close();
            }
        }
    }
}
