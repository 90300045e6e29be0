/*
 * Computes the calendar difference between two dates as whole years, months and days plus a time
 * remainder, held in an immutable DateTimeSpan value. CompareDates orders the dates, then walks
 * forward from the earlier one in three phases. Each phase counts how many units fit before
 * passing the later date, then moves the cursor by that many.
 */
using System;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;

namespace ToolLib
{
    public class DateTimeSpanClass
    {
        #region Constructor
        public DateTimeSpanClass()
        {
        }
        #endregion

        /// <summary>
        /// The components are read-only and set once by the constructor, and the default value has
        /// every part zero.
        /// </summary>
        public struct DateTimeSpan
        {
            private readonly int years;
            private readonly int months;
            private readonly int days;
            private readonly int hours;
            private readonly int minutes;
            private readonly int seconds;
            private readonly int milliseconds;

            public DateTimeSpan(int years, int months, int days, int hours, int minutes, int seconds, int milliseconds)
            {
                this.years = years;
                this.months = months;
                this.days = days;
                this.hours = hours;
                this.minutes = minutes;
                this.seconds = seconds;
                this.milliseconds = milliseconds;
            }


            public int Years { get { return years; } }

            public int Months { get { return months; } }

            public int Days { get { return days; } }

            public int Hours { get { return hours; } }

            public int Minutes { get { return minutes; } }

            public int Seconds { get { return seconds; } }

            public int Milliseconds { get { return milliseconds; } }

            private enum Phase { Years, Months, Days, Done }

            public static DateTimeSpanClass.DateTimeSpan CompareDates(DateTime date1, DateTime date2)
            {
                // Swapping makes the result the same whichever order the dates come in, and no
                // field records which date was earlier.
                if (date2 < date1)
                {
                    DateTime sub = date1;
                    date1 = date2;
                    date2 = sub;
                }

                DateTime current = date1;
                int years = 0;
                int months = 0;
                int days = 0;

                Phase phase = Phase.Years;
                DateTimeSpan span = new DateTimeSpan();

                while (phase != Phase.Done)
                {
                    switch (phase)
                    {
                        case Phase.Years:
                            // Each test adds the whole count to the phase's starting cursor rather
                            // than stepping, so month-end clamping applies once per phase.
                            // Example, 31 Jan 2020 to 1 Mar 2020: years is 0; one month lands on
                            // 29 Feb and two on 31 Mar, so months is 1 and the cursor is 29 Feb;
                            // one day reaches 1 Mar, giving 0 years, 1 month, 1 day.
                            if (current.AddYears(years + 1) > date2)
                            {
                                phase = Phase.Months;
                                current = current.AddYears(years);
                            }
                            else
                            {
                                years++;
                            }
                            break;
                        case Phase.Months:
                            if (current.AddMonths(months + 1) > date2)
                            {
                                phase = Phase.Days;
                                current = current.AddMonths(months);
                            }
                            else
                            {
                                months++;
                            }
                            break;
                        case Phase.Days:
                            if (current.AddDays(days + 1) > date2)
                            {
                                current = current.AddDays(days);
                                // The remainder is under one day because the day count stopped
                                // before passing date2, so only its hour, minute, second and
                                // millisecond parts are kept.
                                var timespan = date2 - current;
                                span = new DateTimeSpan(years, months, days, timespan.Hours, timespan.Minutes, timespan.Seconds, timespan.Milliseconds);
                                phase = Phase.Done;
                            }
                            else
                            {
                                days++;
                            }
                            break;
                    }
                }

                return span;

            }
        }
    }
}
