/*
 * Computes a grid summary: the percent by which the summed amountReal column deviates from the
 * summed amount column. The grid resets the totals in BeginCustomSummary, feeds each row to
 * AggregateCustomSummary, and reads the result from EndCustomSummary.
 */
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using System.Windows.Forms;
using d = System.Data;
using System.Data.SqlClient;

namespace Landaro.Opgaver
{
    public class TotalIncludeSummaryLocal : ICustomSummaryCalculator
    {
        private decimal _procentAfvigelse = 0.00M;
        private decimal _amountTotal = 0.00M;
        private decimal _amountRealTotal = 0.00M;

        internal TotalIncludeSummaryLocal()
        {
        }

        public void BeginCustomSummary(Infragistics.Win.UltraWinGrid.SummarySettings summarySettings, Infragistics.Win.UltraWinGrid.RowsCollection rows)
        {
            _procentAfvigelse = 0.00M;
            _amountTotal = 0.00M;
            _amountRealTotal = 0.00M;
        }

        public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
        {
            decimal amount = 0.00M;
            decimal amountReal = 0.00M;
            // Unparseable cell values count as zero, since TryParse sets the out value to 0 on
            // failure.
            decimal.TryParse(row.GetCellValue(summarySettings.SourceColumn.Band.Columns["amount"]).ToString(), out amount);
            decimal.TryParse(row.GetCellValue(summarySettings.SourceColumn.Band.Columns["amountReal"]).ToString(), out amountReal);
            _amountTotal += amount;
            _amountRealTotal += amountReal;

            // Recomputed after every row; for example, totals of 200 and 230 give (230 - 200) /
            // 200 * 100 = 15. While the amount total is zero, the previous percentage stands.
            if (_amountTotal != 0)
                _procentAfvigelse = ((_amountRealTotal - _amountTotal) / _amountTotal) * 100;

        }

        public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {
            return _procentAfvigelse;
        }

    }
}
