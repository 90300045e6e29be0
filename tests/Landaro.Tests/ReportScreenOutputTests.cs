using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Landaro.Tests
{
    // A report asked for on the screen ("Skærm", the print prompt's first entry and default) is shown.
    [Collection("Database")]
    public class ReportScreenOutputTests
    {
        // Finans → Udskriv konto specifikationer, the seed's accounts 1090 to 5820 in December, the prompt left as it opens.
        [Fact]
        public void Account_specification_is_shown_with_the_print_prompts_default_output()
        {
            MainFormHost.Errors.Clear();
            var form = MainFormHost.Open<Reports.UdskrivFinSpec>("Finance", "Udskriv konto specifikationer", "", 2);
            form.dtpListStartDate.Value = new DateTime(2026, 12, 1);
            form.dtpListSlutDate.Value = new DateTime(2026, 12, 31);
            SalesOrderJobTests.Field<UltraCombo>(form, "cbFinansKontoFra").Text = "1090";
            SalesOrderJobTests.Field<UltraCombo>(form, "cbFinansKontoTil").Text = "5820";
            FastReport.Report before = FastReport.Report.LastShown;
            string output = null;
            MainFormHost.OnDialog = f =>
            {
                if (!(f is Functions.PromptPrint print)) return false;
                output = print.cbPrintTypeOutput.Text;
                print.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                FinanceMenuJobsTests.Call(form, "buOk_Click", null, EventArgs.Empty);
            }
            finally { MainFormHost.OnDialog = null; }

            Assert.Empty(MainFormHost.Errors);
            Assert.Equal("Skærm", output);
            Assert.True(form.IsDisposed);
            FastReport.Report shown = FastReport.Report.LastShown;
            Assert.NotSame(before, shown);
            Assert.EndsWith("FinKontoSpec_dk.frx", shown.FileName);
            Assert.Equal(1, shown.ShowCount);
            var accounts = ((DataTable)shown.GetDataSource("Finanskonti").Data).Rows.Cast<DataRow>().Select(r => Convert.ToString(r["KontoNr"])).ToList();
            Assert.Equal("1090", accounts.First());
            Assert.Equal("5820", accounts.Last());
        }
    }
}
