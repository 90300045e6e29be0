using System.Data;
using System.IO;
using GemBox.Spreadsheet;
using Landaro.GemDocuments;
using Landaro.Utilities;
using Xunit;

namespace Landaro.Tests
{
    // The CSV export and import (017 GemFileFunctions) write a table to a file through the spreadsheet stand-in
    // and read the file back into a table.
    [Collection("Database")]
    public class SpreadsheetImportTests
    {
        [Fact]
        public void Csv_file_written_from_a_table_is_read_back_with_the_chosen_separator_decimal_mark_and_headers()
        {
            string file = Path.Combine(Path.GetTempPath(), "landaro-export-test.csv");
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            var source = new DataTable();
            source.Columns.Add("VareNr", typeof(string));
            source.Columns.Add("Navn", typeof(string));
            source.Columns.Add("Pris", typeof(decimal));
            source.Rows.Add("100", "Skruer", 12.50m);
            source.Rows.Add("200", "Søm; \"galv.\"", 3.25m);
            var setting = new SettingCSV { TypeSCV = CsvType.SemicolonDelimited, CodePage = 65001, ParseNumbers = true, DecimalSeperator = ",", ColumnHeaders = true };
            try
            {
                using (var gem = new GemFileFunctions())
                {
                    Assert.True(gem.CreateCsvFile(file, setting, source));

                    // Read for the setup screens: the header line skipped, numbers parsed with the decimal comma.
                    DataTable dt = gem.ReadCsvFileAndCreateDataTable(file, setting, setting.ColumnHeaders);
                    Assert.Equal(2, dt.Rows.Count);
                    Assert.Equal("Søm; \"galv.\"", dt.Rows[1][1].ToString());
                    Assert.Equal(12.5m, System.Convert.ToDecimal(dt.Rows[0][2]));

                    // Read for the import from a stored file setting: the header line names the columns, values as text.
                    var stored = new DataTable();
                    stored.Columns.Add("TypeSCV", typeof(int));
                    stored.Columns.Add("CodePage");
                    stored.Columns.Add("CountLinesToDef", typeof(int));
                    stored.Columns.Add("ReadToTable");
                    stored.Columns.Add("DecimalSeperator");
                    stored.Columns.Add("ColumnHeaders", typeof(bool));
                    stored.Rows.Add((int)CsvType.SemicolonDelimited, "65001", 0, "Vare", ",", true);
                    DataTable imported = gem.ReadCsvFileAndCreateDataTable(file, stored);
                    Assert.Equal(new[] { "VareNr", "Navn", "Pris" }, new[] { imported.Columns[0].ColumnName, imported.Columns[1].ColumnName, imported.Columns[2].ColumnName });
                    Assert.Equal("3,25", imported.Rows[1]["Pris"]);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        // A price file line mapped to the import's row whose price is no number (a heading line read as data) is
        // refused, not taken half copied.
        [Fact]
        public void Mapped_line_whose_price_is_no_number_is_refused()
        {
            var file = new DataTable();
            file.Columns.Add("A");
            file.Columns.Add("B");
            var target = new DataTable();
            target.Columns.Add("VareNr");
            target.Columns.Add("Pris", typeof(decimal));
            DataTable mapping = GemFileFunctionsFunc.CreateDefDataTable();
            mapping.Rows.Add("A", "System.String", "VareNr", true, "VareNr", "System.String");
            mapping.Rows.Add("B", "System.String", "Pris", true, "Pris", "System.Decimal");
            var setting = new DataTable();
            setting.Columns.Add("DecimalSeperator");
            setting.Rows.Add(",");
            DataTable notValid = null;
            Assert.False(Landaro.Vare.ImportFileFunc.DataFromFileToDataRow(file.Rows.Add("VareNr", "Pris"), target.NewRow(), mapping, setting, ref notValid, ImportDefType.VarePrisSalg_Lev));
        }
    }
}
