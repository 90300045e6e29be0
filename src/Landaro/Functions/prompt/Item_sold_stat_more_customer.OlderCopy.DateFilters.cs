/*
 * Provides predicates that test one sales statistics record for a matching product number and, in
 * most cases, a date window. The jq methods compare against this.Sales and the Month11 and Month12
 * ranges reached through cdq. The jr methods compare against Sales_YearBefore and the quarter and
 * month ranges reached through cey, each moved back one year with AddYears(-1). Every bound is
 * read through its chain of fields when the predicate runs. The predicates keep no state of their
 * own, so the caller must set the record and the link before passing a method as a filter.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Landaro.DAL;
using Infragistics.Win.Misc;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using GlobalFormLib;
using System;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinListView;
using GlobalCacheAll;
using Application = System.Windows.Forms.Application;
using Control = System.Windows.Forms.Control;
using MessageBox = System.Windows.Forms.MessageBox;
using Timer = System.Windows.Forms.Timer;


namespace Landaro.Functions.prompt
{
    public partial class Item_sold_stat_more_customer : System.Windows.Forms.Form
    {
        private sealed partial class jq
        {
            /// <summary>
            /// Keeps a record only when its ProductNo equals Sales.ProductNo and its Date lies from
            /// Month11_start to Month11_end, with both ends inclusive. A record whose Date has no
            /// value fails the lifted comparison and is dropped. The bounds are read again on each
            /// call, so changing _DataStartStopDates between calls moves the window.
            /// </summary>
            internal bool cew(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales.ProductNo && w.Date >= new DateTime? (this.cdq.cdl.cdk._DataStartStopDates.Month11_start) && w.Date <= new DateTime? (this.cdq.cdl.cdk._DataStartStopDates.Month11_end);

            /// <summary>
            /// Applies the same test as cew, using Month12_start and Month12_end. The bounds
            /// include the time of day, so a record stamped exactly on Month12_end is kept, but one
            /// a tick later is not.
            /// </summary>
            internal bool cex(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales.ProductNo && w.Date >= new DateTime? (this.cdq.cdl.cdk._DataStartStopDates.Month12_start) && w.Date <= new DateTime? (this.cdq.cdl.cdk._DataStartStopDates.Month12_end);
        }

        /// <summary>
        /// Holds what a previous-year filter needs: the record whose ProductNo is matched, and the
        /// cey link through which the current period's ranges are reached. Its methods only read
        /// these two fields, so once both are set, the same methods can test many records.
        /// </summary>
        private sealed class jr
        {
            /// <summary>
            /// Every jr predicate compares a record with this ProductNo. It must be non-null before
            /// any predicate runs, or the first call throws NullReferenceException.
            /// </summary>
            public Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report Sales_YearBefore;

            /// <summary>
            /// Starts the cey.cdl.cdk._DataStartStopDates chain that the dated predicates follow.
            /// Only cez and cfa never read it, so it can stay null if those are the only predicates
            /// used.
            /// </summary>
            public Item_sold_stat_more_customer.jp cey;

            public jr()
            {
            }

            /// <summary>
            /// Matches on product alone, for the extended record type, with no date test. Every
            /// record whose ProductNo equals Sales_YearBefore.ProductNo passes.
            /// </summary>
            internal bool cez(Landaro.Utilities.Enities.inven_class.varegrp_item_statistics_report_extended w) => w.ProductNo == this.Sales_YearBefore.ProductNo;

            /// <summary>
            /// Does the same product-only test as cez, for the LoopData record type. A record with
            /// a matching ProductNo passes whatever its Date holds, including no value.
            /// </summary>
            internal bool cfa(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo;

            /// <summary>
            /// Moves both Quarter1 bounds back one year before comparing, so the window is the same
            /// stretch one year earlier. AddYears keeps the month, day and time of day, so only the
            /// year changes. Both ends stay inclusive, and a record with no Date value is rejected.
            /// </summary>
            internal bool cfb(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Quarter1_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Quarter1_end.AddYears(-1));

            internal bool cfc(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Quarter2_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Quarter2_end.AddYears(-1));

            internal bool cfd(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Quarter3_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Quarter3_end.AddYears(-1));

            internal bool cfe(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Quarter4_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Quarter4_end.AddYears(-1));

            /// <summary>
            /// Follows the cfb pattern for Month1. ProductNo must match, and Date must fall inside
            /// the shifted Month1 range, inclusive at both ends.
            /// </summary>
            internal bool cff(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month1_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month1_end.AddYears(-1));

            /// <summary>
            /// For Month2, AddYears(-1) turns a February 29 bound into February 28 of the previous
            /// year, because that year has no February 29. The shifted window therefore still ends
            /// on the last day of that February.
            /// </summary>
            internal bool cfg(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month2_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month2_end.AddYears(-1));

            internal bool cfh(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month3_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month3_end.AddYears(-1));

            internal bool cfi(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month4_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month4_end.AddYears(-1));

            /// <summary>
            /// Uses the Month5 range shifted back a year. Each bound is computed separately from
            /// its own property, so a start later than the end yields a window that no record can
            /// pass.
            /// </summary>
            internal bool cfj(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month5_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month5_end.AddYears(-1));

            internal bool cfk(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month6_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month6_end.AddYears(-1));

            internal bool cfl(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month7_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month7_end.AddYears(-1));

            internal bool cfm(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month8_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month8_end.AddYears(-1));

            internal bool cfn(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month9_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month9_end.AddYears(-1));

            internal bool cfo(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month10_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month10_end.AddYears(-1));

            internal bool cfp(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month11_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month11_end.AddYears(-1));

            /// <summary>
            /// Ends the first series with the Month12 range. From cfb to here, the order is the
            /// four quarters and then the twelve months.
            /// </summary>
            internal bool cfq(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month12_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month12_end.AddYears(-1));

            /// <summary>
            /// The methods cfr through cgg repeat the conditions of cfb through cfq one for one, in
            /// the same order. Each returns the same result as its counterpart for the same record
            /// and field values, but editing one does not change its twin.
            /// </summary>
            internal bool cfr(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Quarter1_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Quarter1_end.AddYears(-1));

            internal bool cfs(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Quarter2_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Quarter2_end.AddYears(-1));

            internal bool cft(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Quarter3_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Quarter3_end.AddYears(-1));

            /// <summary>
            /// Uses the Quarter4 range one year back, with the same inclusive test as cfe.
            /// </summary>
            internal bool cfu(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Quarter4_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Quarter4_end.AddYears(-1));

            internal bool cfv(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month1_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month1_end.AddYears(-1));

            internal bool cfw(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month2_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month2_end.AddYears(-1));

            internal bool cfx(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month3_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month3_end.AddYears(-1));

            internal bool cfy(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month4_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month4_end.AddYears(-1));

            internal bool cfz(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month5_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month5_end.AddYears(-1));

            /// <summary>
            /// Uses the Month6 range one year back. Like every dated jr method, it dereferences
            /// cey, cdl and cdk on each call, so a null anywhere in that chain throws here rather
            /// than returning false.
            /// </summary>
            internal bool cga(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month6_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month6_end.AddYears(-1));

            internal bool cgb(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month7_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month7_end.AddYears(-1));

            internal bool cgc(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month8_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month8_end.AddYears(-1));

            internal bool cgd(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month9_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month9_end.AddYears(-1));

            internal bool cge(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month10_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month10_end.AddYears(-1));

            internal bool cgf(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month11_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month11_end.AddYears(-1));

            /// <summary>
            /// Uses the Month12 range one year back. Its upper bound is Month12_end.AddYears(-1),
            /// so no record dated after that instant passes, even if its ProductNo matches.
            /// </summary>
            internal bool cgg(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w) => w.ProductNo == this.Sales_YearBefore.ProductNo && w.Date >= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month12_start.AddYears(-1)) && w.Date <= new DateTime? (this.cey.cdl.cdk._DataStartStopDates.Month12_end.AddYears(-1));
        }
    }
}
