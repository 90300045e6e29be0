using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // Stykliste: the lines screen that the sales order opens for an assembly line (SalesOrder OpenBillOfMaterials).
    [Collection("Database")]
    public class BillOfMaterialLinesTests
    {
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        [Fact]
        public void The_screen_shows_the_lines_of_its_group_and_totals_them_with_vat()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            DatabaseTests.WriteConnectionFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml"), DatabaseTests.Conn);
            Guid group = Guid.NewGuid();
            int id = Convert.ToInt32(Exec("INSERT INTO FAKHVD_TMP (Company, BilagsType, BilagsNr, FakKundeNr, FakKundeNavn, Valuta, Kurs, MomsPct)"
                + " VALUES (1, 2, 9101, 'BOM-D1', 'Stykliste Kunde', 'DKK', 100, 25); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            string line = "INSERT INTO FAKLIN_TMP (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Betegnelse, Antal, Pris, Ialt, Moms, IaltRV, MomsRV,"
                + " AfgiftPrLine, AfgiftPrLineRV, NetWeight, GrossWeight, calculated_work_hours_pct, FakHvd_id, group_id, group_parent_id)"
                + " VALUES (1, 2, 9101, @nr, 1, '', @b, 1, @p, @p, @m, @p, @m, 0, 0, 0, 0, 0, @id, @g, @parent)";
            foreach (var (nr, pris) in new[] { (1, 200m), (2, 100m) })
                Exec(line, new SqlParameter("@nr", nr), new SqlParameter("@b", "Del " + nr), new SqlParameter("@p", pris), new SqlParameter("@m", pris / 4),
                    new SqlParameter("@id", id), new SqlParameter("@g", Guid.NewGuid()), new SqlParameter("@parent", group));
            // A line of another group on the same order stays out.
            Exec(line, new SqlParameter("@nr", 3), new SqlParameter("@b", "Anden"), new SqlParameter("@p", 50m), new SqlParameter("@m", 12.5m),
                new SqlParameter("@id", id), new SqlParameter("@g", Guid.NewGuid()), new SqlParameter("@parent", Guid.NewGuid()));

            // As SalesOrder's OpenBillOfMaterials opens it.
            using (var frm = new BillOfMaterialLines())
            {
                frm._head_list = new List<sales_head_class.sales_head_data> { new sales_head_class.sales_head_data { id = id, MomsPct = 25 } };
                frm.LineGroupId = group;
                frm.Show();
                Application.DoEvents();

                Assert.Equal(2, Field<UltraGrid>(frm, "GridLines").Rows.Count);
                Assert.Equal(300m, decimal.Parse(Field<UltraTextEditor>(frm, "tbSubtotal").Text));
                Assert.Equal(75m, decimal.Parse(Field<UltraTextEditor>(frm, "tbMoms").Text));
                Assert.Equal(375m, decimal.Parse(Field<UltraTextEditor>(frm, "tbTotal").Text));
            }
        }
    }
}
