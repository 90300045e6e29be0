using System;
using System.Linq;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.Shared_forms;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The purchase order screen: the payment slip number of an order.
    [Collection("Database")]
    public class PurchaseOrderPaymentNumberTests
    {
        // An order whose FI number came in one digit too long for payment type 1 (15 digits): leaving the number's box
        // keeps its last 15 digits and stores them on the order.
        [Fact]
        public void Purchase_order_payment_number_too_long_for_its_type_is_cut_to_its_length_and_stored()
        {
            var setup = new PurchasePostingJobTests();
            try
            {
                using (var form = MainFormHost.Open<PurchaseOrder>("Purchase", "Købsordre", "", 0))
                {
                    PurchasePostingJobTests.AddOrder(form);
                    PurchasePostingJobTests.Tool(form, "udlæs");
                }
                Exec("UPDATE PurchTable_TMP SET BankOcrArtId = 1, FIK_ID = '1234567890123456' WHERE FakKundeNr = 'PP-K1'");
                using (var form = MainFormHost.Open<PurchaseOrder>("Purchase", "Købsordre", "", 0))
                {
                    var orders = PurchasePostingJobTests.Field<UltraGrid>(form, "GridOrders");
                    orders.ActiveRow = orders.Rows.Single(r => Convert.ToString(r.Cells["FakKundeNr"].Value) == "PP-K1");
                    PurchasePostingJobTests.Tool(form, "indlæs");
                    var fik = PurchasePostingJobTests.Field<UltraTextEditor>(form, "tbFIK_ID");
                    form.GetType().GetMethod("tbFIK_ID_Leave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(form, new object[] { fik, EventArgs.Empty });
                }
                Assert.Equal("234567890123456", Convert.ToString(Exec("SELECT FIK_ID FROM PurchTable_TMP WHERE FakKundeNr = 'PP-K1'")));
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally { setup.Dispose(); }
        }
    }
}
