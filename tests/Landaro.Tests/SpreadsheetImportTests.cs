using System.Data;
using System.IO;
using System.Text;
using GemBox.Spreadsheet;
using Landaro.GemDocuments;
using Landaro.Utilities;
using Xunit;

namespace Landaro.Tests
{
    // The CSV import (017 GemFileFunctions) reads a supplier file through the spreadsheet stand-in into a table.
    [Collection("Database")]
    public class SpreadsheetImportTests
    {
        [Fact]
        public void Csv_file_is_read_into_a_table_with_the_chosen_separator_and_decimal_mark()
        {
            string file = Path.Combine(Path.GetTempPath(), "landaro-import-test.csv");
            File.WriteAllText(file, "VareNr;Navn;Pris\r\n100;Skruer;12,50\r\n200;\"Søm; galv.\";3,25\r\n", Encoding.UTF8);
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            try
            {
                using (var gem = new GemFileFunctions())
                {
                    var setting = new SettingCSV { TypeSCV = CsvType.SemicolonDelimited, CodePage = 65001, ParseNumbers = true, DecimalSeperator = ",", CountLinesToDef = 0 };
                    DataTable dt = gem.ReadCsvFileAndCreateDataTable(file, setting, true);

                    Assert.Equal(3, dt.Columns.Count);
                    Assert.Equal("100", dt.Rows[0][0].ToString());
                    Assert.Equal("Søm; galv.", dt.Rows[1][1].ToString());
                    Assert.Equal(12.5m, System.Convert.ToDecimal(dt.Rows[0][2]));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
