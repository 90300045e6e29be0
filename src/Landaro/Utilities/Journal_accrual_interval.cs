/*
 * Lists four accrual intervals, each tagged with a Description attribute whose text can be read
 * through reflection for display.
 */
using Landaro.Utilities.Enities;
using System.ComponentModel;

namespace Landaro.Utilities
{
    public enum Journal_accrual_interval
    {
        [Description("1. Uge")]
        week1,

        [Description("Måned")]
        month,

        [Description("Kvatal")]
        quarter,

        [Description("Halvår")]
        biannual


    }
}
