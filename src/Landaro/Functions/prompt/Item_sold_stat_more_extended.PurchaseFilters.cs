/*
 * Two predicate holders for the form: each keeps one product row plus a reference to the owning
 * form, and its methods answer whether another row has the same ProductNo and, for the ranged
 * tests, whether that row's Date lies inside one of the form's _DataStartStopDates windows. A
 * caller must assign the product row and Report before calling any method, because every method
 * reads the product row on each call and the ranged tests read Report after a product match. Each
 * window test is inclusive at both ends and rejects rows whose Date is null. Boundaries are read
 * from the form on every call, so changing _DataStartStopDates between calls changes the answers
 * for the same row.
 */
using System;
using System.Windows.Forms;

namespace Landaro.Functions.prompt
{
	public partial class Item_sold_stat_more_extended : Form
	{
		/// <summary>
		/// Predicates keyed on the ProductNo of Purchase. Two checks match on product only, and the
		/// rest add a date window taken from Report._DataStartStopDates. The methods hold no state
		/// of their own beyond the two public fields, so one instance can be reused for another
		/// product by reassigning Purchase. A row can pass several window tests at once if the
		/// configured windows overlap, because each test checks its own window and ignores the
		/// others.
		/// </summary>
		private sealed class PurchaseFilter
		{
			/// <summary>
			/// Matches a grouped, extended statistics row by ProductNo alone, with no date test.
			/// Purchase must be assigned first; if it is null, reading its ProductNo throws. Report
			/// is not read here, so it may still be unset.
			/// </summary>
			internal bool MatchesGroupItem(Landaro.Utilities.Enities.inven_class.varegrp_item_statistics_report_extended w)
			{
				return w.ProductNo == this.Purchase.ProductNo;
			}

			/// <summary>
			/// Same product-only match as MatchesGroupItem, but for the per-row LoopData type that
			/// the window tests also take, so a caller can pick every row for the product
			/// regardless of date.
			/// </summary>
			internal bool MatchesProduct(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				return w.ProductNo == this.Purchase.ProductNo;
			}

			/// <summary>
			/// True only when the row's ProductNo equals Purchase.ProductNo and its Date lies
			/// within Quarter1_start through Quarter1_end, both ends included. The result comes
			/// from a product gate, then a lower-bound test, then an upper-bound test. Any failed
			/// stage falls through to the final false.
			/// </summary>
			internal bool InQuarter1(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				// The product gate comes first, so rows for other products return false without
				// touching Report; Report can be null for them without an exception.
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					// Date is nullable; the null case is handled by the combined conditions below
					// rather than by an early return.
					date = w.Date;
					// The start boundary is read from the form on each call, not cached, so the
					// test always uses the form's current window.
					DateTime quarter1_start = this.Report._DataStartStopDates.Quarter1_start;
					// The single & evaluates both sides. For a null Date, GetValueOrDefault yields
					// DateTime.MinValue, and the left comparison can even be true when the start
					// is MinValue, but date != null is false, so the whole condition is false. For
					// a dated row, only the comparison decides.
					if (date.GetValueOrDefault() >= quarter1_start & date != null)
					{
						date = w.Date;
						// The same local now holds the end boundary. It is only a reused variable;
						// its name no longer matches what it holds.
						quarter1_start = this.Report._DataStartStopDates.Quarter1_end;
						// Inclusive upper bound that compares full DateTime values, time of day
						// included. A row stamped exactly at Quarter1_end passes, and one a single
						// tick later fails. If Quarter1_end is earlier than Quarter1_start, no row
						// can pass. The repeated null check is already satisfied here.
						return date.GetValueOrDefault() <= quarter1_start & date != null;
					}
				}
				// Reached for a different product, a null Date, or a Date before the start
				// boundary.
				return false;
			}

			/// <summary>
			/// Same three-stage inclusive test as InQuarter1, using the Quarter2_start and
			/// Quarter2_end boundaries.
			/// </summary>
			internal bool InQuarter2(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime quarter2_start = this.Report._DataStartStopDates.Quarter2_start;
					// A null Date fails here through date != null, whatever the start boundary is.
					if (date.GetValueOrDefault() >= quarter2_start & date != null)
					{
						date = w.Date;
						quarter2_start = this.Report._DataStartStopDates.Quarter2_end;
						// The end is inclusive: a row at exactly Quarter2_end counts.
						return date.GetValueOrDefault() <= quarter2_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test as InQuarter1, using the Quarter3 boundaries.
			/// </summary>
			internal bool InQuarter3(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime quarter3_start = this.Report._DataStartStopDates.Quarter3_start;
					if (date.GetValueOrDefault() >= quarter3_start & date != null)
					{
						date = w.Date;
						quarter3_start = this.Report._DataStartStopDates.Quarter3_end;
						// Passes only when the Date is also no later than Quarter3_end; an
						// inverted window rejects every row.
						return date.GetValueOrDefault() <= quarter3_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test as InQuarter1, using the Quarter4 boundaries read from Report.
			/// </summary>
			internal bool InQuarter4(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime quarter4_start = this.Report._DataStartStopDates.Quarter4_start;
					if (date.GetValueOrDefault() >= quarter4_start & date != null)
					{
						date = w.Date;
						quarter4_start = this.Report._DataStartStopDates.Quarter4_end;
						// The upper bound includes Quarter4_end itself.
						return date.GetValueOrDefault() <= quarter4_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Month window test with the same shape as the quarter tests, bounded by Month1_start
			/// and Month1_end. Nothing here relates month windows to quarter windows; each method
			/// checks only its own pair of boundaries.
			/// </summary>
			internal bool InMonth1(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime month1_start = this.Report._DataStartStopDates.Month1_start;
					if (date.GetValueOrDefault() >= month1_start & date != null)
					{
						date = w.Date;
						month1_start = this.Report._DataStartStopDates.Month1_end;
						// Inclusive end: a row at exactly Month1_end passes.
						return date.GetValueOrDefault() <= month1_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive product-and-date test, bounded by Month2_start and Month2_end.
			/// </summary>
			internal bool InMonth2(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime month2_start = this.Report._DataStartStopDates.Month2_start;
					if (date.GetValueOrDefault() >= month2_start & date != null)
					{
						date = w.Date;
						month2_start = this.Report._DataStartStopDates.Month2_end;
						// Rejects Dates after Month2_end; equality passes.
						return date.GetValueOrDefault() <= month2_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test for the Month3 boundaries.
			/// </summary>
			internal bool InMonth3(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime month3_start = this.Report._DataStartStopDates.Month3_start;
					if (date.GetValueOrDefault() >= month3_start & date != null)
					{
						date = w.Date;
						month3_start = this.Report._DataStartStopDates.Month3_end;
						return date.GetValueOrDefault() <= month3_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test for the Month4 boundaries.
			/// </summary>
			internal bool InMonth4(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime month4_start = this.Report._DataStartStopDates.Month4_start;
					if (date.GetValueOrDefault() >= month4_start & date != null)
					{
						date = w.Date;
						month4_start = this.Report._DataStartStopDates.Month4_end;
						return date.GetValueOrDefault() <= month4_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test for the Month5 boundaries.
			/// </summary>
			internal bool InMonth5(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime month5_start = this.Report._DataStartStopDates.Month5_start;
					if (date.GetValueOrDefault() >= month5_start & date != null)
					{
						date = w.Date;
						month5_start = this.Report._DataStartStopDates.Month5_end;
						return date.GetValueOrDefault() <= month5_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test for the Month6 boundaries.
			/// </summary>
			internal bool InMonth6(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime month6_start = this.Report._DataStartStopDates.Month6_start;
					if (date.GetValueOrDefault() >= month6_start & date != null)
					{
						date = w.Date;
						month6_start = this.Report._DataStartStopDates.Month6_end;
						return date.GetValueOrDefault() <= month6_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test for the Month7 boundaries.
			/// </summary>
			internal bool InMonth7(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime month7_start = this.Report._DataStartStopDates.Month7_start;
					if (date.GetValueOrDefault() >= month7_start & date != null)
					{
						date = w.Date;
						month7_start = this.Report._DataStartStopDates.Month7_end;
						return date.GetValueOrDefault() <= month7_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test for the Month8 boundaries.
			/// </summary>
			internal bool InMonth8(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime month8_start = this.Report._DataStartStopDates.Month8_start;
					if (date.GetValueOrDefault() >= month8_start & date != null)
					{
						date = w.Date;
						month8_start = this.Report._DataStartStopDates.Month8_end;
						return date.GetValueOrDefault() <= month8_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test for the Month9 boundaries.
			/// </summary>
			internal bool InMonth9(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime month9_start = this.Report._DataStartStopDates.Month9_start;
					if (date.GetValueOrDefault() >= month9_start & date != null)
					{
						date = w.Date;
						month9_start = this.Report._DataStartStopDates.Month9_end;
						return date.GetValueOrDefault() <= month9_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test for the Month10 boundaries.
			/// </summary>
			internal bool InMonth10(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime month10_start = this.Report._DataStartStopDates.Month10_start;
					if (date.GetValueOrDefault() >= month10_start & date != null)
					{
						date = w.Date;
						month10_start = this.Report._DataStartStopDates.Month10_end;
						return date.GetValueOrDefault() <= month10_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test for the Month11 boundaries.
			/// </summary>
			internal bool InMonth11(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime month11_start = this.Report._DataStartStopDates.Month11_start;
					if (date.GetValueOrDefault() >= month11_start & date != null)
					{
						date = w.Date;
						month11_start = this.Report._DataStartStopDates.Month11_end;
						return date.GetValueOrDefault() <= month11_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test for the Month12 boundaries. Like the others, it returns false
			/// without reading Report for rows of another product.
			/// </summary>
			internal bool InMonth12(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime month12_start = this.Report._DataStartStopDates.Month12_start;
					if (date.GetValueOrDefault() >= month12_start & date != null)
					{
						date = w.Date;
						month12_start = this.Report._DataStartStopDates.Month12_end;
						// Both ends are included, and a null Date has already been rejected at the
						// lower-bound check.
						return date.GetValueOrDefault() <= month12_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// The body matches InQuarter1: the same Purchase, the same Quarter1 boundaries, and
			/// the same inclusive comparisons. For a given row and form state, both methods return
			/// the same value.
			/// </summary>
			internal bool InQuarter1Second(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime quarter1_start = this.Report._DataStartStopDates.Quarter1_start;
					if (date.GetValueOrDefault() >= quarter1_start & date != null)
					{
						date = w.Date;
						quarter1_start = this.Report._DataStartStopDates.Quarter1_end;
						// As in InQuarter1, a row at exactly Quarter1_end passes.
						return date.GetValueOrDefault() <= quarter1_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same body as InQuarter2, reading the Quarter2 boundaries; the results match
			/// InQuarter2 for the same row and state.
			/// </summary>
			internal bool InQuarter2Second(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime quarter2_start = this.Report._DataStartStopDates.Quarter2_start;
					if (date.GetValueOrDefault() >= quarter2_start & date != null)
					{
						date = w.Date;
						quarter2_start = this.Report._DataStartStopDates.Quarter2_end;
						return date.GetValueOrDefault() <= quarter2_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same body as InQuarter3, reading the Quarter3 boundaries.
			/// </summary>
			internal bool InQuarter3Second(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime quarter3_start = this.Report._DataStartStopDates.Quarter3_start;
					if (date.GetValueOrDefault() >= quarter3_start & date != null)
					{
						date = w.Date;
						quarter3_start = this.Report._DataStartStopDates.Quarter3_end;
						return date.GetValueOrDefault() <= quarter3_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same body as InQuarter4, reading the Quarter4 boundaries.
			/// </summary>
			internal bool InQuarter4Second(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime quarter4_start = this.Report._DataStartStopDates.Quarter4_start;
					if (date.GetValueOrDefault() >= quarter4_start & date != null)
					{
						date = w.Date;
						quarter4_start = this.Report._DataStartStopDates.Quarter4_end;
						return date.GetValueOrDefault() <= quarter4_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same body as InMonth1; it reads the Month1 boundaries and gives the same answer for
			/// the same row and state.
			/// </summary>
			internal bool InMonth1Second(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime month1_start = this.Report._DataStartStopDates.Month1_start;
					if (date.GetValueOrDefault() >= month1_start & date != null)
					{
						date = w.Date;
						month1_start = this.Report._DataStartStopDates.Month1_end;
						return date.GetValueOrDefault() <= month1_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same body as InMonth2, reading the Month2 boundaries.
			/// </summary>
			internal bool InMonth2Second(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime month2_start = this.Report._DataStartStopDates.Month2_start;
					if (date.GetValueOrDefault() >= month2_start & date != null)
					{
						date = w.Date;
						month2_start = this.Report._DataStartStopDates.Month2_end;
						return date.GetValueOrDefault() <= month2_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same body as InMonth3, reading the Month3 boundaries.
			/// </summary>
			internal bool InMonth3Second(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime month3_start = this.Report._DataStartStopDates.Month3_start;
					if (date.GetValueOrDefault() >= month3_start & date != null)
					{
						date = w.Date;
						month3_start = this.Report._DataStartStopDates.Month3_end;
						return date.GetValueOrDefault() <= month3_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same body as InMonth4, reading the Month4 boundaries.
			/// </summary>
			internal bool InMonth4Second(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime month4_start = this.Report._DataStartStopDates.Month4_start;
					if (date.GetValueOrDefault() >= month4_start & date != null)
					{
						date = w.Date;
						month4_start = this.Report._DataStartStopDates.Month4_end;
						return date.GetValueOrDefault() <= month4_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same body as InMonth5, reading the Month5 boundaries.
			/// </summary>
			internal bool InMonth5Second(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime month5_start = this.Report._DataStartStopDates.Month5_start;
					if (date.GetValueOrDefault() >= month5_start & date != null)
					{
						date = w.Date;
						month5_start = this.Report._DataStartStopDates.Month5_end;
						return date.GetValueOrDefault() <= month5_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same body as InMonth6, reading the Month6 boundaries.
			/// </summary>
			internal bool InMonth6Second(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime month6_start = this.Report._DataStartStopDates.Month6_start;
					if (date.GetValueOrDefault() >= month6_start & date != null)
					{
						date = w.Date;
						month6_start = this.Report._DataStartStopDates.Month6_end;
						return date.GetValueOrDefault() <= month6_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same body as InMonth7, reading the Month7 boundaries.
			/// </summary>
			internal bool InMonth7Second(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime month7_start = this.Report._DataStartStopDates.Month7_start;
					if (date.GetValueOrDefault() >= month7_start & date != null)
					{
						date = w.Date;
						month7_start = this.Report._DataStartStopDates.Month7_end;
						return date.GetValueOrDefault() <= month7_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same body as InMonth8, reading the Month8 boundaries.
			/// </summary>
			internal bool InMonth8Second(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime month8_start = this.Report._DataStartStopDates.Month8_start;
					if (date.GetValueOrDefault() >= month8_start & date != null)
					{
						date = w.Date;
						month8_start = this.Report._DataStartStopDates.Month8_end;
						return date.GetValueOrDefault() <= month8_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same body as InMonth9, reading the Month9 boundaries.
			/// </summary>
			internal bool InMonth9Second(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime month9_start = this.Report._DataStartStopDates.Month9_start;
					if (date.GetValueOrDefault() >= month9_start & date != null)
					{
						date = w.Date;
						month9_start = this.Report._DataStartStopDates.Month9_end;
						return date.GetValueOrDefault() <= month9_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same body as InMonth10, reading the Month10 boundaries.
			/// </summary>
			internal bool InMonth10Second(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime month10_start = this.Report._DataStartStopDates.Month10_start;
					if (date.GetValueOrDefault() >= month10_start & date != null)
					{
						date = w.Date;
						month10_start = this.Report._DataStartStopDates.Month10_end;
						return date.GetValueOrDefault() <= month10_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same body as InMonth11, reading the Month11 boundaries.
			/// </summary>
			internal bool InMonth11Second(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime month11_start = this.Report._DataStartStopDates.Month11_start;
					if (date.GetValueOrDefault() >= month11_start & date != null)
					{
						date = w.Date;
						month11_start = this.Report._DataStartStopDates.Month11_end;
						return date.GetValueOrDefault() <= month11_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same body as InMonth12, reading the Month12 boundaries; it is the last window test
			/// in this class.
			/// </summary>
			internal bool InMonth12Second(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase.ProductNo)
				{
					date = w.Date;
					DateTime month12_start = this.Report._DataStartStopDates.Month12_start;
					if (date.GetValueOrDefault() >= month12_start & date != null)
					{
						date = w.Date;
						month12_start = this.Report._DataStartStopDates.Month12_end;
						return date.GetValueOrDefault() <= month12_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// The row whose ProductNo every method compares against; only ProductNo is read from
			/// it. Every method reads it on each call, so it must be non-null, and reassigning it
			/// changes all later results.
			/// </summary>
			public Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report Purchase;

			/// <summary>
			/// The owning form, used only for its _DataStartStopDates boundaries, and only after a
			/// product match. It must be set before any ranged test sees a row for the same
			/// product.
			/// </summary>
			public Item_sold_stat_more_extended Report;
		}

		/// <summary>
		/// Predicates with the same shape as PurchaseFilter, keyed on
		/// Purchase_YearBefore.ProductNo, without the Second variants. The windows come from the
		/// same _DataStartStopDates fields that PurchaseFilter reads, and this class applies no
		/// shift to them. Any difference in the range of dates covered must come from the rows
		/// supplied or from the form's boundary values at call time.
		/// </summary>
		private sealed class PurchaseYearBeforeFilter
		{
			/// <summary>
			/// Product-only match on grouped, extended rows against Purchase_YearBefore. A null
			/// Purchase_YearBefore throws here.
			/// </summary>
			internal bool MatchesGroupItem(Landaro.Utilities.Enities.inven_class.varegrp_item_statistics_report_extended w)
			{
				return w.ProductNo == this.Purchase_YearBefore.ProductNo;
			}

			/// <summary>
			/// Product-only match on per-row data against Purchase_YearBefore, with no date test
			/// and no read of Report.
			/// </summary>
			internal bool MatchesProduct(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				return w.ProductNo == this.Purchase_YearBefore.ProductNo;
			}

			/// <summary>
			/// Inclusive Quarter1 window test for rows of the Purchase_YearBefore product. A row
			/// passes only if the product matches, its Date is non-null, and Quarter1_start &lt;=
			/// Date &lt;= Quarter1_end.
			/// </summary>
			internal bool InQuarter1(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase_YearBefore.ProductNo)
				{
					date = w.Date;
					DateTime quarter1_start = this.Report._DataStartStopDates.Quarter1_start;
					// As in PurchaseFilter, the non-short-circuit & together with date != null
					// makes a null Date fail, even if the start boundary equals DateTime.MinValue.
					if (date.GetValueOrDefault() >= quarter1_start & date != null)
					{
						date = w.Date;
						quarter1_start = this.Report._DataStartStopDates.Quarter1_end;
						// The local that held the start now holds Quarter1_end; the comparison
						// includes the end value itself.
						return date.GetValueOrDefault() <= quarter1_start & date != null;
					}
				}
				// Reached for another product, a null Date, or a Date before the start.
				return false;
			}

			/// <summary>
			/// Same inclusive test, using the Quarter2 boundaries.
			/// </summary>
			internal bool InQuarter2(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase_YearBefore.ProductNo)
				{
					date = w.Date;
					DateTime quarter2_start = this.Report._DataStartStopDates.Quarter2_start;
					if (date.GetValueOrDefault() >= quarter2_start & date != null)
					{
						date = w.Date;
						quarter2_start = this.Report._DataStartStopDates.Quarter2_end;
						return date.GetValueOrDefault() <= quarter2_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test, using the Quarter3 boundaries.
			/// </summary>
			internal bool InQuarter3(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase_YearBefore.ProductNo)
				{
					date = w.Date;
					DateTime quarter3_start = this.Report._DataStartStopDates.Quarter3_start;
					if (date.GetValueOrDefault() >= quarter3_start & date != null)
					{
						date = w.Date;
						quarter3_start = this.Report._DataStartStopDates.Quarter3_end;
						return date.GetValueOrDefault() <= quarter3_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test, using the Quarter4 boundaries.
			/// </summary>
			internal bool InQuarter4(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase_YearBefore.ProductNo)
				{
					date = w.Date;
					DateTime quarter4_start = this.Report._DataStartStopDates.Quarter4_start;
					if (date.GetValueOrDefault() >= quarter4_start & date != null)
					{
						date = w.Date;
						quarter4_start = this.Report._DataStartStopDates.Quarter4_end;
						return date.GetValueOrDefault() <= quarter4_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Inclusive Month1 window test for the Purchase_YearBefore product; the month
			/// boundaries are independent of the quarter ones.
			/// </summary>
			internal bool InMonth1(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase_YearBefore.ProductNo)
				{
					date = w.Date;
					DateTime month1_start = this.Report._DataStartStopDates.Month1_start;
					if (date.GetValueOrDefault() >= month1_start & date != null)
					{
						date = w.Date;
						month1_start = this.Report._DataStartStopDates.Month1_end;
						return date.GetValueOrDefault() <= month1_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test, using the Month2 boundaries.
			/// </summary>
			internal bool InMonth2(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase_YearBefore.ProductNo)
				{
					date = w.Date;
					DateTime month2_start = this.Report._DataStartStopDates.Month2_start;
					if (date.GetValueOrDefault() >= month2_start & date != null)
					{
						date = w.Date;
						month2_start = this.Report._DataStartStopDates.Month2_end;
						return date.GetValueOrDefault() <= month2_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test, using the Month3 boundaries.
			/// </summary>
			internal bool InMonth3(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase_YearBefore.ProductNo)
				{
					date = w.Date;
					DateTime month3_start = this.Report._DataStartStopDates.Month3_start;
					if (date.GetValueOrDefault() >= month3_start & date != null)
					{
						date = w.Date;
						month3_start = this.Report._DataStartStopDates.Month3_end;
						return date.GetValueOrDefault() <= month3_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test, using the Month4 boundaries.
			/// </summary>
			internal bool InMonth4(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase_YearBefore.ProductNo)
				{
					date = w.Date;
					DateTime month4_start = this.Report._DataStartStopDates.Month4_start;
					if (date.GetValueOrDefault() >= month4_start & date != null)
					{
						date = w.Date;
						month4_start = this.Report._DataStartStopDates.Month4_end;
						return date.GetValueOrDefault() <= month4_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test, using the Month5 boundaries.
			/// </summary>
			internal bool InMonth5(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase_YearBefore.ProductNo)
				{
					date = w.Date;
					DateTime month5_start = this.Report._DataStartStopDates.Month5_start;
					if (date.GetValueOrDefault() >= month5_start & date != null)
					{
						date = w.Date;
						month5_start = this.Report._DataStartStopDates.Month5_end;
						return date.GetValueOrDefault() <= month5_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test, using the Month6 boundaries.
			/// </summary>
			internal bool InMonth6(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase_YearBefore.ProductNo)
				{
					date = w.Date;
					DateTime month6_start = this.Report._DataStartStopDates.Month6_start;
					if (date.GetValueOrDefault() >= month6_start & date != null)
					{
						date = w.Date;
						month6_start = this.Report._DataStartStopDates.Month6_end;
						return date.GetValueOrDefault() <= month6_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test, using the Month7 boundaries.
			/// </summary>
			internal bool InMonth7(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase_YearBefore.ProductNo)
				{
					date = w.Date;
					DateTime month7_start = this.Report._DataStartStopDates.Month7_start;
					if (date.GetValueOrDefault() >= month7_start & date != null)
					{
						date = w.Date;
						month7_start = this.Report._DataStartStopDates.Month7_end;
						return date.GetValueOrDefault() <= month7_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test, using the Month8 boundaries.
			/// </summary>
			internal bool InMonth8(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase_YearBefore.ProductNo)
				{
					date = w.Date;
					DateTime month8_start = this.Report._DataStartStopDates.Month8_start;
					if (date.GetValueOrDefault() >= month8_start & date != null)
					{
						date = w.Date;
						month8_start = this.Report._DataStartStopDates.Month8_end;
						return date.GetValueOrDefault() <= month8_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test, using the Month9 boundaries.
			/// </summary>
			internal bool InMonth9(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase_YearBefore.ProductNo)
				{
					date = w.Date;
					DateTime month9_start = this.Report._DataStartStopDates.Month9_start;
					if (date.GetValueOrDefault() >= month9_start & date != null)
					{
						date = w.Date;
						month9_start = this.Report._DataStartStopDates.Month9_end;
						return date.GetValueOrDefault() <= month9_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test, using the Month10 boundaries.
			/// </summary>
			internal bool InMonth10(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase_YearBefore.ProductNo)
				{
					date = w.Date;
					DateTime month10_start = this.Report._DataStartStopDates.Month10_start;
					if (date.GetValueOrDefault() >= month10_start & date != null)
					{
						date = w.Date;
						month10_start = this.Report._DataStartStopDates.Month10_end;
						return date.GetValueOrDefault() <= month10_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test, using the Month11 boundaries.
			/// </summary>
			internal bool InMonth11(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase_YearBefore.ProductNo)
				{
					date = w.Date;
					DateTime month11_start = this.Report._DataStartStopDates.Month11_start;
					if (date.GetValueOrDefault() >= month11_start & date != null)
					{
						date = w.Date;
						month11_start = this.Report._DataStartStopDates.Month11_end;
						return date.GetValueOrDefault() <= month11_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// Same inclusive test, using the Month12 boundaries; rows for other products return
			/// false before Report is read.
			/// </summary>
			internal bool InMonth12(Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report w)
			{
				DateTime? date;
				if (w.ProductNo == this.Purchase_YearBefore.ProductNo)
				{
					date = w.Date;
					DateTime month12_start = this.Report._DataStartStopDates.Month12_start;
					if (date.GetValueOrDefault() >= month12_start & date != null)
					{
						date = w.Date;
						month12_start = this.Report._DataStartStopDates.Month12_end;
						return date.GetValueOrDefault() <= month12_start & date != null;
					}
				}
				return false;
			}

			/// <summary>
			/// The row whose ProductNo this class matches against; only ProductNo is used. It must
			/// be set before any call, and reassigning it retargets every method.
			/// </summary>
			public Landaro.Utilities.Enities.inven_class.LoopData_item_statistics_report Purchase_YearBefore;

			/// <summary>
			/// The owning form, read only for _DataStartStopDates after a product match; it can
			/// stay unset if only the product-only matches are used.
			/// </summary>
			public Item_sold_stat_more_extended Report;
		}
	}
}
