/*
 * Holds a single nested data class of decimal hour figures, each starting at zero; nothing here
 * computes or checks them, so the code that fills them decides how the totals and percentages
 * relate.
 */
namespace Landaro.Functions
{
    public class WoHoursOverviews
    {
        public WoHoursOverviews()
        {
        }

        /// <summary>
        /// These are plain settable properties with no validation, so negative or out-of-range
        /// values are accepted as given.
        /// </summary>
        public class WoHoursOverview
        {
            public decimal HoursEstimated { get; set; } = 0.00M;
            public decimal HoursCalculated { get; set; } = 0.00M;
            public decimal HoursCalcEst { get; set; } = 0.00M;
            public decimal HoursEmployee { get; set; } = 0.00M;
            public decimal CompletedHoursPct { get; set; } = 0.00M;
            public decimal HoursAvailable { get; set; } = 0.00M;
            public decimal HoursExtraAdded { get; set; } = 0.00M;
            public decimal TotalHoursCalcEstExtra { get; set; } = 0.00M;
            public decimal TotalCompletedHoursPct { get; set; } = 0.00M;
            public decimal TotalHoursAvailable { get; set; } = 0.00M;
        }
    }
}
