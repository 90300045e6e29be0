/*
 * Two queue states, 0 and 1, each with Danish text in a DescriptionAttribute.
 */
using System.ComponentModel;

namespace Landaro.Utilities
{
    public enum BookingQueueStatus
    {
        [Description("Bogføres")]
        InQueueToBeBooked = 0,

        [Description("Afsluttes")]
        InQueueToBeFinished = 1,
    }
}
