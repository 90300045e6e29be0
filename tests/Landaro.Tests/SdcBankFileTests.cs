using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.Bank;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // Finans -> Kreditor betalinger (005 CreditorPayments): the SDC bank file.
    [Collection("Database")]
    public class SdcBankFileTests
    {
        // A creditor paid abroad (transfer abroad, SWIFT and IBAN on its card) owed 187,50 by a posted purchase invoice:
        // ticked, its open item double-clicked and paid with the payment dialog's OK; "Dan bankfil" in SDC format
        // writes the foreign transfer, with the creditor's IBAN, into the bank file.
        [Fact]
        public void Sdc_bank_file_holds_the_payment_of_a_creditor_paid_abroad()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "kreditorbetalinger") + "/";
            using (new CreditorPaymentSettlementTests())
            {
                typeof(CreditorPaymentSettlementTests).GetMethod("Bought", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { new[] { new[] { "CP-K1", "", "" } }, new[] { ("CP-K1", 3m) } });
                // The creditor's own card: transfer abroad, with its bank's SWIFT and its IBAN.
                Exec("UPDATE Kreditor SET BankPaymentProposals = 2, BankSWITFT = 'DABADKKK', BankIBAN = 'DE89370400440532013000' WHERE KreditorNr = 'CP-K1'");
                var form = MainFormHost.Open<CreditorPayments>("Finance", "Kreditor betalinger", "", 0);
                try
                {
                    FinanceMenuJobsTests.Field<UltraTextEditor>(form, "tbOutPutDir").Text = dir;
                    FinanceMenuJobsTests.Field<UltraComboEditor>(form, "cbPrisFilDecimal").Value = ",";
                    FinanceMenuJobsTests.Field<UltraCombo>(form, "cbFinansKonto").Value = "5820";
                    FinanceMenuJobsTests.Field<UltraCombo>(form, "cbBankFormat").Value = 3;
                    var creditors = FinanceMenuJobsTests.Field<UltraGrid>(form, "gridDebitor");
                    var lines = FinanceMenuJobsTests.Field<UltraGrid>(form, "gridPoster");
                    Func<UltraGridRow> creditor = () => creditors.Rows.Cast<UltraGridRow>().Single(r => Convert.ToString(r.Cells["KreditorNr"].Value) == "CP-K1");
                    MainFormHost.OnDialog = f => { if (!(f is CreditorMakePayment)) return false; ((Button)f.AcceptButton).PerformClick(); return true; };
                    SalesOrderJobTests.DoubleClick(creditors, creditor(), "KreditorNr");
                    SalesOrderJobTests.Click(creditors, creditor(), "KreditorNr");
                    SalesOrderJobTests.DoubleClick(lines, Assert.Single(lines.Rows.Cast<UltraGridRow>()), "KreBilagsNr");
                    MainFormHost.OnDialog = f => { if (f.GetType().Name != "MessageBoxForm") return false; f.DialogResult = DialogResult.No; return true; };
                    SalesOrderJobTests.ClickAt(FinanceMenuJobsTests.Field<Control>(form, "buBeregn"), 5, 5);
                }
                finally
                {
                    MainFormHost.OnDialog = null;
                    if (!form.IsDisposed) form.Close();
                }
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                string file = Assert.Single(System.IO.Directory.GetFiles(dir));
                Assert.Single(System.IO.File.ReadAllLines(file), l => l.Contains("DE89370400440532013000"));
            }
        }
    }
}
