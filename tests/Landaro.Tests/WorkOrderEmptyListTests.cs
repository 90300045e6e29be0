using System;
using System.Windows.Forms;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.WorkOrderPostingTests;

namespace Landaro.Tests
{
    // The work order screen (Work_order_2024) on the shipped seed, which holds no work orders.
    [Collection("Database")]
    public class WorkOrderEmptyListTests : IDisposable
    {
        public WorkOrderEmptyListTests()
        {
            _ = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
        }

        public void Dispose() => MainFormHost.OnDialog = null;

        // The documents key, with the documents module licensed, on the empty order list opens nothing and raises no
        // error.
        [Fact]
        public void Documents_on_the_empty_order_list_raises_no_error()
        {
            LicenseUtils.Documents = true;
            try
            {
                using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
                {
                    Assert.Null(Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "Grid_list").ActiveRow);
                    InventoryJobsTests.Press(form, "documents");
                }
            }
            finally { LicenseUtils.Documents = false; }
            Assert.Empty(MainFormHost.Errors);
        }
    }
}
