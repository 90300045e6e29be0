/*
 * Fills _DataStartStopDates with four consecutive quarters and twelve consecutive months, each
 * given a start date, an end date, a display label and a label naming the same period one year
 * earlier. Both sequences begin at the period that contains FromDate, so FromDate must hold its
 * final value before Build_DataStartStopDates runs. The period boundaries come from the
 * ToolLib.DatesClass helpers. This method only moves a cursor date forward one period at a time
 * and copies each helper result into the matching numbered fields.
 */
using System;
using System.Data.SqlClient;
using System.Resources;
using ToolLib;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;

namespace Landaro.Functions
{
    namespace prompt
    {
        
        public partial class Item_sold_stat_more_extended : System.Windows.Forms.Form
        {
            /// <summary>
            /// Runs as two independent passes, quarters first and months second, and each restarts
            /// from FromDate. Each step has the same shape: advance the cursor, ask the helper for
            /// that period's bounds through out parameters, then store the bounds and build both
            /// labels from the stored start date. Because the fields are numbered rather than
            /// indexed, adding a period means copying one whole block and renaming every field in
            /// it.
            /// </summary>
            void Build_DataStartStopDates()
            {

                // Despite its name, this holds the quarter number returned by GetCurrentQuarter,
                // and that number is what the quarter helper receives.
                int month_number;

                // The quarter cursor starts at FromDate itself. The helper call below then
                // replaces it with the start it returns for the enclosing quarter.
                DateTime Q_StartDate = FromDate;
                DateTime Q_EndDate = new DateTime();


                // The quarter and the year are both read from the current cursor, so a quarter
                // that falls in the next calendar year gets that year's bounds.
                month_number = ToolLib.DatesClass.GetCurrentQuarter(Q_StartDate);
                // The cursor is overwritten by the out parameter, so each later AddMonths(3) steps
                // from the date this call returns, not from FromDate.
                ToolLib.DatesClass.GetStartAndEndOfThisQuarterYear(month_number, Q_StartDate.Year, out Q_StartDate, out Q_EndDate);

                _DataStartStopDates.Quarter1_start = Q_StartDate;
                _DataStartStopDates.Quarter1_end = Q_EndDate;
                // The label is the quarter number, ". Kvartal " and the year of the stored start,
                // so quarter 2 of 2024 reads "2. Kvartal 2024".
                _DataStartStopDates.Quarter1_text = ToolLib.DatesClass.GetCurrentQuarter(_DataStartStopDates.Quarter1_start) + ". Kvartal " + _DataStartStopDates.Quarter1_start.Year;
                // Only the year changes: AddYears(-1) yields Year minus one, even when the start
                // is 29 February and the day is clamped to the 28th. The label therefore names the
                // matching quarter of the prior year, which is the comparison period.
                _DataStartStopDates.Quarter1_text_YearBefore = ToolLib.DatesClass.GetCurrentQuarter(_DataStartStopDates.Quarter1_start) + ". Kvartal " + _DataStartStopDates.Quarter1_start.AddYears(-1).Year;


                // Adding three months to any date inside a quarter always lands inside the next
                // quarter, whatever the day of the month, because the month index moves by exactly
                // three. For example, a cursor in November 2023 moves to February 2024, which is
                // quarter 1 of 2024, and the year rolls over through Q_StartDate.Year.
                Q_StartDate = Q_StartDate.AddMonths(3);
                month_number = ToolLib.DatesClass.GetCurrentQuarter(Q_StartDate);
                ToolLib.DatesClass.GetStartAndEndOfThisQuarterYear(month_number, Q_StartDate.Year, out Q_StartDate, out Q_EndDate);

                _DataStartStopDates.Quarter2_start = Q_StartDate;
                _DataStartStopDates.Quarter2_end = Q_EndDate;
                _DataStartStopDates.Quarter2_text = ToolLib.DatesClass.GetCurrentQuarter(_DataStartStopDates.Quarter2_start) + ". Kvartal " + _DataStartStopDates.Quarter2_start.Year;
                _DataStartStopDates.Quarter2_text_YearBefore = ToolLib.DatesClass.GetCurrentQuarter(_DataStartStopDates.Quarter2_start) + ". Kvartal " + _DataStartStopDates.Quarter2_start.AddYears(-1).Year;


                // This step repeats the one above for the third quarter of the sequence, advancing
                // from the start that the second quarter's helper call returned.
                Q_StartDate = Q_StartDate.AddMonths(3);
                month_number = ToolLib.DatesClass.GetCurrentQuarter(Q_StartDate);
                ToolLib.DatesClass.GetStartAndEndOfThisQuarterYear(month_number, Q_StartDate.Year, out Q_StartDate, out Q_EndDate);

                _DataStartStopDates.Quarter3_start = Q_StartDate;
                _DataStartStopDates.Quarter3_end = Q_EndDate;
                _DataStartStopDates.Quarter3_text = ToolLib.DatesClass.GetCurrentQuarter(_DataStartStopDates.Quarter3_start) + ". Kvartal " + _DataStartStopDates.Quarter3_start.Year;
                _DataStartStopDates.Quarter3_text_YearBefore = ToolLib.DatesClass.GetCurrentQuarter(_DataStartStopDates.Quarter3_start) + ". Kvartal " + _DataStartStopDates.Quarter3_start.AddYears(-1).Year;


                // Fourth and last quarter. After this block the quarter cursor is no longer used,
                // and the month pass starts again from FromDate.
                Q_StartDate = Q_StartDate.AddMonths(3);
                month_number = ToolLib.DatesClass.GetCurrentQuarter(Q_StartDate);
                ToolLib.DatesClass.GetStartAndEndOfThisQuarterYear(month_number, Q_StartDate.Year, out Q_StartDate, out Q_EndDate);

                _DataStartStopDates.Quarter4_start = Q_StartDate;
                _DataStartStopDates.Quarter4_end = Q_EndDate;
                _DataStartStopDates.Quarter4_text = ToolLib.DatesClass.GetCurrentQuarter(_DataStartStopDates.Quarter4_start) + ". Kvartal " + _DataStartStopDates.Quarter4_start.Year;
                _DataStartStopDates.Quarter4_text_YearBefore = ToolLib.DatesClass.GetCurrentQuarter(_DataStartStopDates.Quarter4_start) + ". Kvartal " + _DataStartStopDates.Quarter4_start.AddYears(-1).Year;

                // The month pass is independent of the quarter pass. Month1 is the month
                // containing FromDate, which may lie in the middle of Quarter1 rather than at its
                // start.
                DateTime M_StartDate = FromDate;
                DateTime M_EndDate = new DateTime();
                // The year is passed separately from the date, and it is taken from the same
                // cursor each time, so the two stay consistent when a step crosses into January.
                ToolLib.DatesClass.GetStartAndEndOfMonth(M_StartDate.Year, M_StartDate, out M_StartDate, out M_EndDate);

                _DataStartStopDates.Month1_start = M_StartDate;
                _DataStartStopDates.Month1_end = M_EndDate;
                // Enum.GetName maps the month number (1 to 12) to a name declared in Months and
                // returns null when no member has that value. Concatenation treats null as empty,
                // so a missing member leaves only " " and the year in the label.
                _DataStartStopDates.Month1_text = Enum.GetName(typeof(Months), _DataStartStopDates.Month1_start.Month) + " " + _DataStartStopDates.Month1_start.Year;
                // This is the same month name with the previous year, used for the year-over-year
                // comparison column.
                _DataStartStopDates.Month1_text_YearBefore = Enum.GetName(typeof(Months), _DataStartStopDates.Month1_start.Month) + " " + _DataStartStopDates.Month1_start.AddYears(-1).Year;


                // A one-month step from the returned month start moves to the next calendar month.
                // Stepping from FromDate instead would make every month repeat Month1.
                M_StartDate = M_StartDate.AddMonths(1);
                ToolLib.DatesClass.GetStartAndEndOfMonth(M_StartDate.Year, M_StartDate, out M_StartDate, out M_EndDate);

                _DataStartStopDates.Month2_start = M_StartDate;
                _DataStartStopDates.Month2_end = M_EndDate;
                _DataStartStopDates.Month2_text = Enum.GetName(typeof(Months), _DataStartStopDates.Month2_start.Month) + " " + _DataStartStopDates.Month2_start.Year;
                _DataStartStopDates.Month2_text_YearBefore = Enum.GetName(typeof(Months), _DataStartStopDates.Month2_start.Month) + " " + _DataStartStopDates.Month2_start.AddYears(-1).Year;


                M_StartDate = M_StartDate.AddMonths(1);
                ToolLib.DatesClass.GetStartAndEndOfMonth(M_StartDate.Year, M_StartDate, out M_StartDate, out M_EndDate);

                _DataStartStopDates.Month3_start = M_StartDate;
                _DataStartStopDates.Month3_end = M_EndDate;
                _DataStartStopDates.Month3_text = Enum.GetName(typeof(Months), _DataStartStopDates.Month3_start.Month) + " " + _DataStartStopDates.Month3_start.Year;
                _DataStartStopDates.Month3_text_YearBefore = Enum.GetName(typeof(Months), _DataStartStopDates.Month3_start.Month) + " " + _DataStartStopDates.Month3_start.AddYears(-1).Year;


                M_StartDate = M_StartDate.AddMonths(1);
                ToolLib.DatesClass.GetStartAndEndOfMonth(M_StartDate.Year, M_StartDate, out M_StartDate, out M_EndDate);

                _DataStartStopDates.Month4_start = M_StartDate;
                _DataStartStopDates.Month4_end = M_EndDate;
                _DataStartStopDates.Month4_text = Enum.GetName(typeof(Months), _DataStartStopDates.Month4_start.Month) + " " + _DataStartStopDates.Month4_start.Year;
                _DataStartStopDates.Month4_text_YearBefore = Enum.GetName(typeof(Months), _DataStartStopDates.Month4_start.Month) + " " + _DataStartStopDates.Month4_start.AddYears(-1).Year;


                // Each later month block is identical apart from the field number. A FromDate in
                // March, for example, makes Month10 December and Month11 January of the following
                // year.
                M_StartDate = M_StartDate.AddMonths(1);
                ToolLib.DatesClass.GetStartAndEndOfMonth(M_StartDate.Year, M_StartDate, out M_StartDate, out M_EndDate);

                _DataStartStopDates.Month5_start = M_StartDate;
                _DataStartStopDates.Month5_end = M_EndDate;
                _DataStartStopDates.Month5_text = Enum.GetName(typeof(Months), _DataStartStopDates.Month5_start.Month) + " " + _DataStartStopDates.Month5_start.Year;
                _DataStartStopDates.Month5_text_YearBefore = Enum.GetName(typeof(Months), _DataStartStopDates.Month5_start.Month) + " " + _DataStartStopDates.Month5_start.AddYears(-1).Year;


                M_StartDate = M_StartDate.AddMonths(1);
                ToolLib.DatesClass.GetStartAndEndOfMonth(M_StartDate.Year, M_StartDate, out M_StartDate, out M_EndDate);

                _DataStartStopDates.Month6_start = M_StartDate;
                _DataStartStopDates.Month6_end = M_EndDate;
                _DataStartStopDates.Month6_text = Enum.GetName(typeof(Months), _DataStartStopDates.Month6_start.Month) + " " + _DataStartStopDates.Month6_start.Year;
                _DataStartStopDates.Month6_text_YearBefore = Enum.GetName(typeof(Months), _DataStartStopDates.Month6_start.Month) + " " + _DataStartStopDates.Month6_start.AddYears(-1).Year;


                M_StartDate = M_StartDate.AddMonths(1);
                ToolLib.DatesClass.GetStartAndEndOfMonth(M_StartDate.Year, M_StartDate, out M_StartDate, out M_EndDate);

                _DataStartStopDates.Month7_start = M_StartDate;
                _DataStartStopDates.Month7_end = M_EndDate;
                _DataStartStopDates.Month7_text = Enum.GetName(typeof(Months), _DataStartStopDates.Month7_start.Month) + " " + _DataStartStopDates.Month7_start.Year;
                _DataStartStopDates.Month7_text_YearBefore = Enum.GetName(typeof(Months), _DataStartStopDates.Month7_start.Month) + " " + _DataStartStopDates.Month7_start.AddYears(-1).Year;


                M_StartDate = M_StartDate.AddMonths(1);
                ToolLib.DatesClass.GetStartAndEndOfMonth(M_StartDate.Year, M_StartDate, out M_StartDate, out M_EndDate);

                _DataStartStopDates.Month8_start = M_StartDate;
                _DataStartStopDates.Month8_end = M_EndDate;
                _DataStartStopDates.Month8_text = Enum.GetName(typeof(Months), _DataStartStopDates.Month8_start.Month) + " " + _DataStartStopDates.Month8_start.Year;
                _DataStartStopDates.Month8_text_YearBefore = Enum.GetName(typeof(Months), _DataStartStopDates.Month8_start.Month) + " " + _DataStartStopDates.Month8_start.AddYears(-1).Year;


                M_StartDate = M_StartDate.AddMonths(1);
                ToolLib.DatesClass.GetStartAndEndOfMonth(M_StartDate.Year, M_StartDate, out M_StartDate, out M_EndDate);

                _DataStartStopDates.Month9_start = M_StartDate;
                _DataStartStopDates.Month9_end = M_EndDate;
                _DataStartStopDates.Month9_text = Enum.GetName(typeof(Months), _DataStartStopDates.Month9_start.Month) + " " + _DataStartStopDates.Month9_start.Year;
                _DataStartStopDates.Month9_text_YearBefore = Enum.GetName(typeof(Months), _DataStartStopDates.Month9_start.Month) + " " + _DataStartStopDates.Month9_start.AddYears(-1).Year;


                M_StartDate = M_StartDate.AddMonths(1);
                ToolLib.DatesClass.GetStartAndEndOfMonth(M_StartDate.Year, M_StartDate, out M_StartDate, out M_EndDate);

                _DataStartStopDates.Month10_start = M_StartDate;
                _DataStartStopDates.Month10_end = M_EndDate;
                _DataStartStopDates.Month10_text = Enum.GetName(typeof(Months), _DataStartStopDates.Month10_start.Month) + " " + _DataStartStopDates.Month10_start.Year;
                _DataStartStopDates.Month10_text_YearBefore = Enum.GetName(typeof(Months), _DataStartStopDates.Month10_start.Month) + " " + _DataStartStopDates.Month10_start.AddYears(-1).Year;


                M_StartDate = M_StartDate.AddMonths(1);
                ToolLib.DatesClass.GetStartAndEndOfMonth(M_StartDate.Year, M_StartDate, out M_StartDate, out M_EndDate);

                _DataStartStopDates.Month11_start = M_StartDate;
                _DataStartStopDates.Month11_end = M_EndDate;
                _DataStartStopDates.Month11_text = Enum.GetName(typeof(Months), _DataStartStopDates.Month11_start.Month) + " " + _DataStartStopDates.Month11_start.Year;
                _DataStartStopDates.Month11_text_YearBefore = Enum.GetName(typeof(Months), _DataStartStopDates.Month11_start.Month) + " " + _DataStartStopDates.Month11_start.AddYears(-1).Year;


                M_StartDate = M_StartDate.AddMonths(1);
                ToolLib.DatesClass.GetStartAndEndOfMonth(M_StartDate.Year, M_StartDate, out M_StartDate, out M_EndDate);

                // Month12 closes the twelve-month window, which ends in the month just before
                // FromDate's month one year later. With a FromDate in March 2024, Month12 is
                // February 2025 and its comparison label reads February 2024.
                _DataStartStopDates.Month12_start = M_StartDate;
                _DataStartStopDates.Month12_end = M_EndDate;
                _DataStartStopDates.Month12_text = Enum.GetName(typeof(Months), _DataStartStopDates.Month12_start.Month) + " " + _DataStartStopDates.Month12_start.Year;
                _DataStartStopDates.Month12_text_YearBefore = Enum.GetName(typeof(Months), _DataStartStopDates.Month12_start.Month) + " " + _DataStartStopDates.Month12_start.AddYears(-1).Year;



            }
        }
    }
}
