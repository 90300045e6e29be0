/*
 * Recomputes a work order's footer totals from its lines in OPGLIN_TMP (work order, active
 * company, BilagsType 0) and writes them into the summary text boxes. Depending on the flags it
 * totals every line or only the lines matching the grid's active row, and before a save it leaves
 * out lines already sent to invoice. The first call that finishes also wires up the grid's row and
 * cell event handlers and clears F4_key_enabled, using StatusGridAsked to do this once.
 */
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Enities.dbLinq_customer_tables;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.Utilities.Method_call_back;
using Landaro.Utilities.model;
using FastReport;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using Z.EntityFramework.Extensions;
using Member = Infragistics.Win.UltraWinToolbars.Member;

namespace Landaro.Shared_forms
{
	public partial class Work_order_2021 : Form
	{
		public Work_order_2021()
		{
			InitializeComponent();
		}

		#region Calculate totals
		private void CalculateTotals(bool collect_amount, bool all_rows, bool before_save)
		{
			// When no grid row is active, the first row is activated only if the work order has
			// lines in OPGLIN_TMP; otherwise there is nothing to total and the method returns.
			if (collect_amount)
			{
				if (UltraGrid_worklines.ActiveRow == null)
				{
					var opgline_tmp = from o in _newContext.OPGLIN_TMP
										  where o.wo_head_id == WorkOrder_ID && o.Company == GlobalVar.ActiveId && o.BilagsType == 0
										  group o by new
										  {
											  o.VareNr
										  }
											  into a

											  select new
											  {
												  VareNr = a.Key.VareNr
											  };
					if (opgline_tmp.Count() >= 1)
						UltraGrid_worklines.Rows[0].Activate();
					else
						return;
				}

			}
			else
			{
				// Without collect_amount, an empty grid stops the method unless all_rows is set
				// and before_save is not, which is the only case that continues with no active
				// row.
				if (UltraGrid_worklines.ActiveRow == null)
				{
					if (UltraGrid_worklines.Rows.Count > 0)
						UltraGrid_worklines.Rows[0].Activate();
					else if (before_save || !all_rows)
						return;
				}
			}
			#region OPGLIN_TMP
			// Only the all-lines-and-not-saving case ignores the active row; every other case
			// matches its serial_number, batch_number, VareNr and Pris, so ActiveRow must be
			// non-null here.
			IEnumerable<OPGLIN_TMP> LinesGrouped =
				!before_save && all_rows

					? from o in _newContext.OPGLIN_TMP
						  where o.wo_head_id == WorkOrder_ID && o.Company == GlobalVar.ActiveId && o.BilagsType == 0

						  select o

					: from o in _newContext.OPGLIN_TMP
						  where
							  o.wo_head_id == WorkOrder_ID
							  && o.Company == GlobalVar.ActiveId
							  && o.BilagsType == 0
						  && (
							  o.serial_number == (string) UltraGrid_worklines.ActiveRow.Cells["serial_number"].Value &&
							  o.batch_number == (string) UltraGrid_worklines.ActiveRow.Cells["batch_number"].Value &&
							  o.VareNr == (string) UltraGrid_worklines.ActiveRow.Cells["VareNr"].Value &&
							  o.Pris == (decimal) UltraGrid_worklines.ActiveRow.Cells["Pris"].Value
						  )
						  select o;

			// Per group, VareNr and list_price are quantity-weighted averages, zero when the
			// quantities sum to zero; costs 10 at quantity 2 and 20 at quantity 3 give (20 + 60) /
			// 5 = 16.
			var LinesGroupedx = from o in LinesGrouped
								group o by
									new
									{
										o.Pris,
										o.PrisRV,
										o.RabatPct,
										o.Dim,
										o.VareMomsKode,
										o.MomsPct
									}
				into Result

								select
									new
									{
										Result.Key.Pris,
										Result.Key.PrisRV,
										Result.Key.RabatPct,
										Result.Key.Dim,
										Result.Key.VareMomsKode,
										Result.Key.MomsPct,

										Ialt = Result.Sum(s => s.Ialt),
										IaltRV = Result.Sum(s => s.IaltRV),
										Antal = Result.Sum(s => s.Antal),
										Moms = Result.Sum(s => s.Moms),
										VareNr = Result.Sum(s => s.Antal) == 0 ? 0 : Result.Sum(s => s.VareKøbsPris * s.Antal) / Result.Sum(s => s.Antal),
										list_price = Result.Sum(s => s.Antal) == 0 ? 0 : Result.Sum(s => s.list_price * s.Antal) / Result.Sum(s => s.Antal),
										Antall = Result.Count()
									};

			#endregion

			#region calculate value
			// LinesGrouped has the static type IEnumerable, so each Sum below enumerates it again
			// and runs the query once per total.
			decimal IaltSum = !before_save
				? LinesGrouped
					  .Sum(s => s.IaltRV)
				: LinesGrouped
					  .Where(w => w.is_sendt_to_invoice == false || w.is_sendt_to_invoice == null).Sum(s => s.IaltRV);

			// Lines sent to invoice and lines with no AfgiftPrLine are excluded in both branches;
			// before a save, lines whose MomsRV is zero are also dropped.
			decimal AfgiftPrLineSum = !before_save
				? LinesGrouped
					  .Where(w => (w.is_sendt_to_invoice == false || w.is_sendt_to_invoice == null) && w.AfgiftPrLine != null).Sum(s => (decimal)s.AfgiftPrLine)
				: LinesGrouped
					  .Where(
						  w => (w.is_sendt_to_invoice == false || w.is_sendt_to_invoice == null) && w.AfgiftPrLine != null && w.MomsRV != default(decimal)).Sum(s => (decimal)s.AfgiftPrLine);

			// This total is the IaltRV of lines with a nonzero MomsRV, not a sum of the Moms
			// field.
			decimal MomsPrLineSum = !before_save
				? LinesGrouped
					.Where(w => w.MomsRV != default(decimal)).Sum(s => s.IaltRV)
				: LinesGrouped
					  .Where(w => (w.is_sendt_to_invoice == false || w.is_sendt_to_invoice == null) && w.MomsRV != default(decimal)).Sum(s => s.IaltRV);

			// Cost and list price totals are weighted by quantity, so a cost of 12.50 on 4 units
			// adds 50.
			decimal VareKøbsPriceSum = !before_save
				? LinesGrouped
					.Sum(s => s.VareKøbsPris * s.Antal)
				: LinesGrouped
					  .Where(w => w.is_sendt_to_invoice == false || w.is_sendt_to_invoice == null).Sum(s => s.VareKøbsPris * s.Antal);

			decimal listpriceSum = !before_save
				? LinesGrouped
					.Sum(s => s.list_price * s.Antal)
				: LinesGrouped
					  .Where(w => w.is_sendt_to_invoice == false || w.is_sendt_to_invoice == null).Sum(s => s.list_price * s.Antal);
			#endregion

			// With "#.00", a zero total shows as ".00" and 0.5 as ".50", since the integer part is
			// optional.
			UltraTextEditor_sum_amount.Value = string.Format("{0:#.00}", IaltSum);
			UltraTextEditor_sum_afgift.Value = string.Format("{0:#.00}", AfgiftPrLineSum);
			UltraTextEditor_sum_moms.Value = string.Format("{0:#.00}", MomsPrLineSum);
			UltraTextEditor_VareKøbspris.Value = string.Format("{0:#.00}", VareKøbsPriceSum);
			UltraTextEditor12_listpris.Value = string.Format("{0:#.00}", listpriceSum);

			// The flag stops the handlers from being attached again on later calls, so each grid
			// event runs its handler only once.
			if (StatusGridAsked == 0)
			{
				UltraGrid_worklines.AfterRowInsert += UltraGrid_worklines_AfterRowInsert;
				UltraGrid_worklines.AfterRowUpdate += UltraGrid_worklines_AfterRowUpdate;
				UltraGrid_worklines.AfterCellUpdate += UltraGrid_worklines_AfterCellUpdate;
				UltraGrid_worklines.AfterCellActivate += UltraGrid_worklines_AfterCellActivate;
				F4_key_enabled = false;
				StatusGridAsked = 1;
			}
		}
		#endregion
	}
}
