using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The service agreement screen that the work order archive menu opens (001 MainformLandaro.5, "Service kartotek").
    [Collection("Database")]
    public class ServiceTests
    {
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static string[] Listed(Form form) =>
            Field<UltraGrid>(form, "gridService").Rows.Cast<UltraGridRow>().Select(r => r.Cells["Text"].Value.ToString())
                .Where(t => t.StartsWith("SK-")).OrderBy(t => t).ToArray();

        [Fact]
        public void Service_list_opens_with_the_active_agreements_of_the_active_company()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            Exec("DELETE FROM ServiceKartotek WHERE Text LIKE 'SK-%';"
                + " INSERT INTO ServiceKartotek (Company, ServiceNo, DebitorNo, Text, is_active) VALUES"
                + " (1, 9901, '1000', 'SK-Aktiv', 1), (1, 9902, '1000', 'SK-Inaktiv', 0), (2, 9903, '1000', 'SK-Andet firma', 1)");
            try
            {
                using (var form = MainFormHost.Open<LandaroServiceKartotek>("WorkOrder", "Service kartotek", "", 1))
                {
                    Assert.Equal(new[] { "SK-Aktiv" }, Listed(form));
                }
            }
            finally
            {
                File.Delete(file);
                Exec("DELETE FROM ServiceKartotek WHERE Text LIKE 'SK-%'");
            }
        }
    }
}
