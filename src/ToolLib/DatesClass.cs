/*
 * Static calendar helpers for week numbers and week ranges, Monday-based day numbers and Danish
 * day names, month names, and start and end dates of months, quarters and years. Week ranges
 * depend on the current culture's first day of week and week rule. GetDateOfWeekDayThisWeek builds
 * on GetStartAndEndOfWeek, which uses StartOfWeekThisDate. Month helpers cast the Infragistics
 * Month enumeration to and from month numbers 1 to 12.
 */
using System;
using System.Globalization;
using Infragistics.Win.UltraWinSchedule;


namespace ToolLib
{
    public class DatesClass
    {
        /// <summary>
        /// The week number comes from a newly created UltraCalendarInfo, so its week rules are that
        /// new object's defaults.
        /// </summary>
        public static int WeekNum(DateTime _thisDate)
        {
            UltraCalendarInfo calendarInfo = new UltraCalendarInfo();
            int thisWeek = calendarInfo.GetWeekNumberForDate(_thisDate);

            return thisWeek;
        }
        public static DayOfWeek DayOfWeekGet(DateTime _thisDate)
        {
            CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;
            DayOfWeek dw = ci.Calendar.GetDayOfWeek(_thisDate);
            return dw;
        }
        public static string GetWeekDates(int weeknumber, int year)
        {
            // Jumps (weeknumber - 1) * 7 days past 1 January and steps back to the culture's first
            // day of week. No week-numbering rule is applied, so week 1 can start in the previous
            // year. Example with a Monday start: 1 Jan 2021 is a Friday, so week 1 of 2021 steps
            // back to 28 Dec 2020 and yields 12/28/2020-01/03/2021.
            DateTime date = new DateTime(year, 1, 1).AddDays((weeknumber - 1) * 7);

            while (date.DayOfWeek != CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek)
                date = date.AddDays(-1);

            // The "/" in a custom format is replaced by the current culture's date separator, so
            // the output need not contain slashes.
            return String.Format("{0:MM/dd/yyyy}-{1:MM/dd/yyyy}", date, date.AddDays(6));
        }
        public static DateTime StartOfWeekThisDate(DateTime thisDate, DayOfWeek startOfWeekThisDay)
        {
            // Subtracting the enum values gives the days back to the requested start day, with
            // negatives wrapped by 7. For example, a Sunday (0) with a Monday (1) start gives -1,
            // then 6. The time of day is dropped.
            int diff = thisDate.DayOfWeek - startOfWeekThisDay;
            if (diff < 0)
            {
                diff += 7;
            }

            return thisDate.AddDays(-1 * diff).Date;
        }
        public static void GetStartAndEndOfWeek(DateTime _thisdate, int year, int week, out DateTime startOfWeek, out DateTime endOfWeek)
        {
            CalendarWeekRule calendarWeek = CultureInfo.CurrentCulture.DateTimeFormat.CalendarWeekRule;
            DayOfWeek firstDateOfWeke = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            
            //hvis året skifter, på et brugt weeknumbery,
            DateTime referenceMonday = StartOfWeekThisDate(_thisdate, DayOfWeek.Monday);
            // referenceMonday is the Monday of _thisdate's week, and the next day is its Tuesday.
            // The year is lowered to that Monday's year when the given year is later. When that
            // Monday is 31 December, the following year is used.
            DateTime referenceThuersday = referenceMonday.AddDays(1);
            if (referenceMonday.Year < year)
            {
                year = referenceMonday.Year;
            }
            if (referenceMonday.Year < referenceThuersday.Year)
            {
                year = referenceThuersday.Year;
            }

            DateTime firstDateOfYear = new DateTime(year, 1, 1);
            int weekOffest = 0;

            // weekOffest is -1 under FirstDay, and under FirstFourDayWeek when at least four days
            // pass from 1 January to the first day of week. Under FirstFullWeek, or when 1 January
            // already is that day, it stays 0.
            if (firstDateOfYear.DayOfWeek != firstDateOfWeke)
            {
                if (calendarWeek == CalendarWeekRule.FirstFourDayWeek)
                {
                    DateTime ActuellFirstWeekDate = firstDateOfYear;
                    while (ActuellFirstWeekDate.DayOfWeek != firstDateOfWeke)
                    {
                        ActuellFirstWeekDate = ActuellFirstWeekDate.AddDays(1);
                    }

                    if (ActuellFirstWeekDate.Subtract(firstDateOfYear).Days >= 4)
                        weekOffest = -1;
                }

                if (calendarWeek == CalendarWeekRule.FirstDay)
                    weekOffest = -1;
            }

            // The week argument is used only when the adjusted year differs from the reference
            // Monday's year; otherwise the week containing _thisdate wins. Example, Monday-first
            // FirstFourDayWeek culture, _thisdate Monday 31 Dec 2018, week 1: the year becomes
            // 2019, the first Monday is 7 Jan so the offset is -1, and 1 Jan 2019 steps back to 31
            // Dec 2018.
            if (firstDateOfYear.Year != referenceMonday.Year)
                startOfWeek = firstDateOfYear.AddDays(7 * (week + weekOffest));
            else
                startOfWeek = referenceMonday;

            while (startOfWeek.DayOfWeek != firstDateOfWeke)
                startOfWeek = startOfWeek.AddDays(-1);

            // endOfWeek advances until the following day is the first day of week, which leaves it
            // six days after startOfWeek.
            endOfWeek = startOfWeek;
            DateTime ActuellDate;
            do
            {
                endOfWeek = endOfWeek.AddDays(1);
                ActuellDate = endOfWeek.AddDays(1);
            }
            while (ActuellDate.DayOfWeek != firstDateOfWeke);

        }
        public static void GetStartAndEndOfYear(int year, out DateTime startOfYear, out DateTime endOfYear)
        {
            startOfYear = new DateTime(year, 1, 1);
            endOfYear = new DateTime(year, 12, 31);

        }
        public static void GetStartAndEndOfMonth(int year,DateTime thisDate ,out DateTime startOfMonth, out DateTime endOfMonth)
        {
            // The year argument replaces thisDate's year. Year 2024 with a date in February 2023
            // gives 1 Feb 2024 to 29 Feb 2024, both at midnight.
            startOfMonth = new DateTime(year, thisDate.Month,1);  
            endOfMonth = GetEndDateOfMonth(thisDate.Month, year);        
        }

        
        /// <param name="thisDayNumber">mandag=0,tirsdag=1,onsdag=2,torsdag=3,fredag=4,lørdag=5,søndag=6</param>
        public static void GetDateOfWeekDayThisWeek(DateTime _dato, int year, int weeknumber, int thisDayNumber, out DateTime dateOfday)
        {
            DateTime startOfWeek, endOfWeek, dateOfFirstDay;
            GetStartAndEndOfWeek(_dato, year, weeknumber, out startOfWeek, out endOfWeek);
            dateOfFirstDay = startOfWeek;
            // thisDayNumber counts from the culture's first day of week, so the Monday = 0
            // numbering holds only when that day is Monday.
            dateOfday = dateOfFirstDay.AddDays(thisDayNumber);
        }
        public static int GetDayNoOfThisDate(DateTime thisDate)
        {
            // Uses Monday = 0 through Sunday = 6, unlike DayOfWeek's Sunday = 0, matching the
            // numbers GetDateOfWeekDayThisWeek accepts.
            int Day_No = -1;
            switch (thisDate.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    Day_No = 0;
                    break;
                case DayOfWeek.Tuesday:
                    Day_No = 1;
                    break;
                case DayOfWeek.Wednesday:
                    Day_No = 2;
                    break;
                case DayOfWeek.Thursday:
                    Day_No = 3;
                    break;
                case DayOfWeek.Friday:
                    Day_No = 4;
                    break;
                case DayOfWeek.Saturday:
                    Day_No = 5;
                    break;
                case DayOfWeek.Sunday:
                    Day_No = 6;
                    break;
            }
            return Day_No;
        }
        public static string GetMonthName(int monthNum, bool abbreviate)
        {
            // Year 1 only carries the month, and the name comes from the current culture, with
            // "MMM" giving its abbreviated form.
            if (monthNum < 1 || monthNum > 12) throw new ArgumentOutOfRangeException("monthNum");
            DateTime dt = new DateTime(1, monthNum, 1);
            if (abbreviate)
                return dt.ToString("MMM");
            else
                return dt.ToString("MMMM");
        }
        public static string GetDayNameThisDateDanish(DateTime thisDate)
        {
            // The names are fixed Danish strings, whatever the current culture.
            string SelectedDayName = "";
            switch (thisDate.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    SelectedDayName = "Mandag";
                    break;
                case DayOfWeek.Tuesday:
                    SelectedDayName = "Tirsdag";
                    break;
                case DayOfWeek.Wednesday:
                    SelectedDayName = "Onsdag";
                    break;
                case DayOfWeek.Thursday:
                    SelectedDayName = "Torsdag";
                    break;
                case DayOfWeek.Friday:
                    SelectedDayName = "Fredag";
                    break;
                case DayOfWeek.Saturday:
                    SelectedDayName = "Lørdag";
                    break;
                case DayOfWeek.Sunday:
                    SelectedDayName = "Søndag";
                    break;
            }
            return SelectedDayName;
        }
        public static string GetStringDateOfBookingThisDateDanish(DateTime thisDate)
        {
            // Example: Friday 3 March 2023 gives "Fredag 3/3-2023", with day and month not
            // zero-padded.
            string SelectedDayName = "";
            switch (thisDate.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    SelectedDayName = "Mandag " + thisDate.Day.ToString() + "/" + thisDate.Month.ToString() + "-" + thisDate.Year.ToString();
                    break;
                case DayOfWeek.Tuesday:
                    SelectedDayName = "Tirsdag " + thisDate.Day.ToString() + "/" + thisDate.Month.ToString() + "-" + thisDate.Year.ToString();
                    break;
                case DayOfWeek.Wednesday:
                    SelectedDayName = "Onsdag " + thisDate.Day.ToString() + "/" + thisDate.Month.ToString() + "-" + thisDate.Year.ToString();
                    break;
                case DayOfWeek.Thursday:
                    SelectedDayName = "Torsdag " + thisDate.Day.ToString() + "/" + thisDate.Month.ToString() + "-" + thisDate.Year.ToString();
                    break;
                case DayOfWeek.Friday:
                    SelectedDayName = "Fredag " + thisDate.Day.ToString() + "/" + thisDate.Month.ToString() + "-" + thisDate.Year.ToString();
                    break;
                case DayOfWeek.Saturday:
                    SelectedDayName = "Lørdag " + thisDate.Day.ToString() + "/" + thisDate.Month.ToString() + "-" + thisDate.Year.ToString();
                    break;
                case DayOfWeek.Sunday:
                    SelectedDayName = "Søndag " + thisDate.Day.ToString() + "/" + thisDate.Month.ToString() + "-" + thisDate.Year.ToString();
                    break;
            }
            return SelectedDayName;
        }
        public static DateTime GetStartOfMonth(Month Month, int Year)
        {
            // The cast relies on Month values equal to month numbers 1 to 12; any other value
            // makes the DateTime constructor throw.
            return new DateTime(Year, (int)Month, 1, 0, 0, 0, 0);
        }
        
        public static DateTime GetEndOfMonth(Month Month, int Year)
        {
            // Ends at the month's last millisecond, unlike GetEndDateOfMonth, which returns
            // midnight at the start of the last day. For example, February 2024 ends at 29 Feb
            // 23:59:59.999.
            return new DateTime(Year, (int)Month, DateTime.DaysInMonth(Year, (int)Month), 23, 59, 59, 999);
        }
        
        public static DateTime GetEndDateOfMonth(int Month, int Year)
        {
            return new DateTime(Year, Month, DateTime.DaysInMonth(Year, Month), 0, 0, 0, 0);
        }

        public static DateTime GetStartOfLastMonth()
        {
            // January wraps to December of the previous year, and other months step back one
            // within the same year.
            if (DateTime.Now.Month == (int)Month.January)
                return GetStartOfMonth(Month.December, DateTime.Now.Year - 1);
            else
                return GetStartOfMonth((Month)(DateTime.Now.Month - 1), DateTime.Now.Year);
        }

        public static DateTime GetEndOfLastMonth()
        {
            if (DateTime.Now.Month == (int)Month.January)
                return GetEndOfMonth(Month.December, DateTime.Now.Year - 1);
            else
                return GetEndOfMonth((Month)(DateTime.Now.Month - 1), DateTime.Now.Year);
        }

        public static DateTime GetStartOfCurrentMonth()
        {

            return GetStartOfMonth((Month)DateTime.Now.Month, DateTime.Now.Year);

        }

        public static DateTime GetEndOfCurrentMonth()
        {
            return GetEndOfMonth((Month)DateTime.Now.Month, DateTime.Now.Year);
        }
  

        public static void GetStartAndEndOfQuarter(DateTime _thisdate, out DateTime startOfQuarter, out DateTime endOfQuarter)
        {
            DateTime date = _thisdate;
            // Integer division maps months 1 to 3 to quarter 1 and so on. For example, August (8)
            // gives 7 / 3 + 1 = 3, so the quarter runs from 1 July to 30 September.
            int quarterNumber = (date.Month - 1) / 3 + 1;
            startOfQuarter = new DateTime(date.Year, (quarterNumber - 1) * 3 + 1, 1);
            endOfQuarter = startOfQuarter.AddMonths(3).AddDays(-1);
        }

        public static void GetStartAndEndOfThisQuarterYear(int _currQuarter, int _year, out DateTime startOfQuarter, out DateTime endOfQuarter)
        {
            int quarterNumber = _currQuarter;
            // A quarter outside 1 to 4 gives a month outside 1 to 12, and the DateTime constructor
            // throws; for example, 5 gives month 13.
            startOfQuarter = new DateTime(_year, (quarterNumber - 1) * 3 + 1, 1);
            endOfQuarter = startOfQuarter.AddMonths(3).AddDays(-1);
        }

        public static int GetCurrentQuarter(DateTime _thisdate)
        {
            DateTime date = _thisdate;
            int quarterNumber = (date.Month - 1) / 3 + 1;
            return quarterNumber;
        }


    }
}
