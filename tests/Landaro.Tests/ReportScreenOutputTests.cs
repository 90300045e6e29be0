using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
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
            string output = null;
            Specification(print => output = print.cbPrintTypeOutput.Text);
            Assert.Equal("Skærm", output);
        }

        // The prompt lists its outputs by their texts; the Down key pressed twice in its box moves to Vis udskrift, which
        // the box shows as it paints, and its callers read as the preview.
        [Fact]
        public void Account_specification_is_shown_with_vis_udskrift_chosen_by_the_down_key()
        {
            string offered = null, output = null;
            int chosen = Specification(print =>
            {
                offered = string.Join("|", print.cbPrintTypeOutput.Items.Cast<object>());
                SalesOrderJobTests.Press(print.cbPrintTypeOutput, Keys.Down);
                SalesOrderJobTests.Press(print.cbPrintTypeOutput, Keys.Down);
                print.Refresh();
                output = print.cbPrintTypeOutput.Text;
            });
            Assert.Equal("Skærm|Printer|Vis udskrift", offered);
            Assert.Equal("Vis udskrift", output);
            Assert.Equal((int)RepOutputType.Preview, chosen);
        }

        // The specification asked for and the prompt answered by `answer`, then OK: the report is shown with the accounts;
        // returns the output that the prompt left to the program.
        private static int Specification(Action<Functions.PromptPrint> answer)
        {
            MainFormHost.Errors.Clear();
            var form = MainFormHost.Open<Reports.UdskrivFinSpec>("Finance", "Udskriv konto specifikationer", "", 2);
            form.dtpListStartDate.Value = new DateTime(2026, 12, 1);
            form.dtpListSlutDate.Value = new DateTime(2026, 12, 31);
            SalesOrderJobTests.Field<UltraCombo>(form, "cbFinansKontoFra").Text = "1090";
            SalesOrderJobTests.Field<UltraCombo>(form, "cbFinansKontoTil").Text = "5820";
            FastReport.Report before = FastReport.Report.LastShown;
            int output = GlobalVar.PrintOutputTo, chosen;
            MainFormHost.OnDialog = f =>
            {
                if (!(f is Functions.PromptPrint print)) return false;
                answer(print);
                print.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                FinanceMenuJobsTests.Call(form, "buOk_Click", null, EventArgs.Empty);
            }
            finally { MainFormHost.OnDialog = null; chosen = GlobalVar.PrintOutputTo; GlobalVar.PrintOutputTo = output; }

            Assert.Empty(MainFormHost.Errors);
            Assert.True(form.IsDisposed);
            FastReport.Report shown = FastReport.Report.LastShown;
            Assert.NotSame(before, shown);
            Assert.EndsWith("FinKontoSpec_dk.frx", shown.FileName);
            Assert.Equal(1, shown.ShowCount);
            var accounts = ((DataTable)shown.GetDataSource("Finanskonti").Data).Rows.Cast<DataRow>().Select(r => Convert.ToString(r["KontoNr"])).ToList();
            Assert.Equal("1090", accounts.First());
            Assert.Equal("5820", accounts.Last());
            return chosen;
        }
    }
}
