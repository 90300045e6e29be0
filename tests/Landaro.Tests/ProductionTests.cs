using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The production screens that ProductionMenuClicked opens (001 MainformLandaro.3.2): "Produktions arkiv"
    // opens mps_table_form(true), which lists the productions of the active company.
    [Collection("Database")]
    public class ProductionTests
    {
        [Fact]
        public void Production_archive_lists_the_productions_of_the_active_company()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            Exec("DELETE FROM mps_table WHERE item_number IN ('P-100', 'P-200')");
            Exec("INSERT INTO mps_table (Company, annex_no, mps_status, item_number, item_name) VALUES (1, 9001, 1, 'P-100', 'Stol')");
            Exec("INSERT INTO mps_table (Company, annex_no, mps_status, item_number, item_name) VALUES (2, 9002, 1, 'P-200', 'Bord')");
            try
            {
                using (var form = MainFormHost.Open<Landaro.Produktion.mps_table_form>("Production", "Produktions arkiv", "", 1))
                {

                    var heads = (DataTable)typeof(Landaro.Produktion.mps_table_form)
                        .GetField("_dt_heads_list", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    var items = heads.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["item_number"])).ToList();
                    Assert.Contains("P-100", items);
                    Assert.DoesNotContain("P-200", items);
                }
            }
            finally
            {
                File.Delete(file);
                Exec("DELETE FROM mps_table WHERE item_number IN ('P-100', 'P-200')");
            }
        }
    }
}
