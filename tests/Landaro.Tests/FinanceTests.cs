/*
 * Tests the VAT code screen against the test database. Each test points GlobalVar at the test
 * connection and company 1, gives the program an empty standard code list, writes a connection
 * file and inserts code TST25 at rate 25; the finally block deletes the file and the code again.
 * One test opens the screen through the main form, edits the code on its second tab and checks the
 * saved row. The other shows the form directly and checks what a change of type does to the rate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The finance screens that the Settings dispatch opens (001 MainformLandaro.Designer, key "Momskoder").
    [Collection("Database")]
    public class FinanceTests
    {
        /// <summary>
        /// Only non-public instance fields are found here; the name of a public field gives null,
        /// and the call then fails.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        [Fact]
        public void Vat_codes_screen_edits_a_code_and_saves_it()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            // The authority's standard code list, as the program holds it once read.
            GlobalVar.Standard_DK_VATcodes = new List<BusinessAuthorityStandard_DK.VATcodes>();
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            // Removes a TST25 row that a stopped run may have left, before the insert.
            Exec("DELETE FROM tax_code WHERE vat_short_code = 'TST25'");
            Exec("INSERT INTO tax_code (Company, vat_short_code, vat_code_txt, vat_rate, vat_type, id, is_active) VALUES (1, 'TST25', 'Test moms', 25, 1, 9901, 1)");
            try
            {
                using (var form = MainFormHost.Open<VatCodesForm>("Settings", "Momskoder", "", 1))
                {

                    var grid = Field<UltraGrid>(form, "GridVatCodes");
                    // First throws if the inserted code is not in the grid, so this also checks
                    // that the row is there.
                    grid.ActiveRow = grid.Rows.First(r => Convert.ToString(r.Cells["vat_short_code"].Value) == "TST25");
                    var tabs = Field<UltraTabControl>(form, "tc_vat_code");
                    // The edit fields are on the second tab.
                    tabs.SelectedTab = tabs.Tabs[1];
                    // The editor shows the row's seeded rate of 25.
                    Assert.Equal(25m, Convert.ToDecimal(Field<UltraNumericEditor>(form, "TbxVatRate").Value));

                    Field<UltraNumericEditor>(form, "TbxVatRate").Value = 12.5m;
                    Field<UltraTextEditor>(form, "TbxVatText").Text = "Nedsat moms";
                    // SaveCurrentItem returns true when the screen has stored the row.
                    Assert.True(form.SaveCurrentItem());
                }

                // The rate is cast to decimal(18,2) in SQL, so 12.5 comes back as "12.50".
                Assert.Equal("Nedsat moms|12.50", Convert.ToString(Exec(
                    "SELECT vat_code_txt + '|' + CAST(CAST(vat_rate AS decimal(18,2)) AS varchar(20)) FROM tax_code WHERE vat_short_code = 'TST25'")));
            }
            finally
            {
                File.Delete(file);
                Exec("DELETE FROM tax_code WHERE vat_short_code = 'TST25'");
            }
        }

        [Fact]
        public void Vat_code_of_unknown_type_has_its_rate_cleared_and_locked()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            GlobalVar.Standard_DK_VATcodes = new List<BusinessAuthorityStandard_DK.VATcodes>();
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            Exec("DELETE FROM tax_code WHERE vat_short_code = 'TST25'");
            Exec("INSERT INTO tax_code (Company, vat_short_code, vat_code_txt, vat_rate, vat_type, id, is_active) VALUES (1, 'TST25', 'Test moms', 25, 1, 9901, 1)");
            try
            {
                // Built and shown directly instead of through the main form.
                using (var form = new VatCodesForm { Text = "Momskoder" })
                {
                    form.Show();
                    Application.DoEvents();
                    var grid = Field<UltraGrid>(form, "GridVatCodes");
                    grid.ActiveRow = grid.Rows.First(r => Convert.ToString(r.Cells["vat_short_code"].Value) == "TST25");
                    var tabs = Field<UltraTabControl>(form, "tc_vat_code");
                    tabs.SelectedTab = tabs.Tabs[1];

                    // With type 0 chosen on the same row, the rate editor is expected to hold 0
                    // and to be read-only.
                    Field<UltraComboEditor>(form, "CbVatType").Value = 0;

                    var rate = Field<UltraNumericEditor>(form, "TbxVatRate");
                    Assert.Equal(0m, Convert.ToDecimal(rate.Value));
                    Assert.True(rate.ReadOnly);
                }
            }
            finally
            {
                File.Delete(file);
                Exec("DELETE FROM tax_code WHERE vat_short_code = 'TST25'");
            }
        }
    }
}
