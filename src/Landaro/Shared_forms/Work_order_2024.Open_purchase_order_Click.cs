/*
 * Event handlers for the work order form: opening documents attached to the purchase record a line
 * came from, jumping to a product or a linked work order, changing a linked work order's status,
 * setting up the invoice grid, keeping material, service and fixed price in step, and moving a
 * work order under a new parent. Several handlers read the form's shared state
 * (CurrentWo_TmpHeader, CurrentWo_TmpLine, wo_HeaderList and the grids' active rows) and expect it
 * to be loaded before they fire. Price edits work in two steps: ValueChanged writes the typed part
 * price into the header and shows the sum, and Leave compares that sum with the stored fixed price
 * to decide whether totals are recalculated.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Landaro.Functions;
using Landaro.Functions.mdi_fjernstyring;
using Landaro.Functions.prompt;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Parameters;
using Landaro.Reports;
//using Landaro.Shared_forms.Globals; (would hide the Globals class)
using Landaro.ThirdParty;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using LicensLib;
using Newtonsoft.Json;
using System;
using System.Data.Entity;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using Label = System.Windows.Forms.Label;
using TextBox = System.Windows.Forms.TextBox;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms
{
	public partial class Work_order_2024 : Form
	{
		/// <summary>
		/// Opens the documents attached to the purchase record the current line came from. The
		/// line's CameFromNo is looked up as a voucher number first among PurchTable_TMP rows, then
		/// among PurchTable rows. Documents are matched on company, creditor account, FromModule,
		/// FromSubModule and the voucher number as text. The popup opens only when at least one
		/// matching document exists; otherwise the click does nothing.
		/// </summary>
		private void Open_purchase_order_Click(object sender, EventArgs e)
		{
			// Nothing happens unless Setting00012 is on; only then is the documents licence
			// checked.
			if (!developer_settings.Setting00012)
			{
				return;
			}
			if (!LicenseUtils.Documents)
			{
				LandaroMessageBox.Show("LANDARO Licens tjek!\nLicens til dokumenter kræves til dette menupunkt!\n\nKontakt din LANDARO forhandler for yderligere information", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			// Both the current header and the current line must be loaded; with either one null
			// there is nothing to look up.
			if (CurrentWo_TmpHeader == null || CurrentWo_TmpLine == null)
			{
				return;
			}
			using (LandaroPurchaseOrdersEntities ctx = new LandaroPurchaseOrdersEntities(EF_Tools.ChangeConnStr("LandaroPurchaseOrdersEntities")))
			{
				int PurchaseAnnexNo = 0;
				// FromModule is the same value for both lookups below, while the sub-module value
				// differs: 1 for the PurchTable_TMP branch and 7 for the PurchTable branch.
				int FromModule = 2;
				// TryParse leaves PurchaseAnnexNo at 0 when CameFromNo is null or not a number;
				// for example "A12" gives 0, which then matches a voucher numbered 0 if one
				// exists.
				int.TryParse(Convert.ToString(CurrentWo_TmpLine.CameFromNo), out PurchaseAnnexNo);
				PurchTable_TMP PurchaseHeader_TMP = (from w in ctx.PurchTable_TMP
					where w.Company == GlobalVar.ActiveId && w.BilagsNr == PurchaseAnnexNo
					select w).FirstOrDefault();
				if (PurchaseHeader_TMP != null)
				{
					int FromSubModule = 1;
					string AnnexNo = Convert.ToString(PurchaseHeader_TMP.BilagsNr);
					// The existence check keeps the popup from opening empty; the popup is given
					// the same creditor account and voucher number that were matched here.
					if ((from w in ctx.Documents
						where w.Company == GlobalVar.ActiveId && w.KontoNr == PurchaseHeader_TMP.FakKundeNr && w.FromModule == FromModule && w.FromSubModule == FromSubModule && w.FromLinkId == AnnexNo
						select w).Any())
					{
						DocumentsPopup documentsPopup = new DocumentsPopup(DocumentFromModule.Indkoeb, DocumentFromSubModule.Indkoebsordre, PurchaseHeader_TMP.FakKundeNr, Convert.ToString(PurchaseHeader_TMP.BilagsNr));
						documentsPopup.lNavnDocumentFrom.Text = "Dokumenter: Ordre nr. " + PurchaseHeader_TMP.BilagsNr.ToString() + "  - Kreditor: (" + PurchaseHeader_TMP.FakKundeNr + ") " + PurchaseHeader_TMP.FakKundeNavn;
						documentsPopup.AutoOpenSingleDoc = true;
						documentsPopup.AllowDelete = true;
						documentsPopup.DocFolderPath = "";
						documentsPopup.Prefix = "";
						documentsPopup.ShowDialog();
					}
					// Returns whether or not documents were found, so a PurchTable_TMP row hides
					// any PurchTable row with the same voucher number.
					return;
				}
				PurchTable PurchaseHeader = (from w in ctx.PurchTable
					where w.Company == GlobalVar.ActiveId && w.BilagsNr == PurchaseAnnexNo
					select w).FirstOrDefault();
				// Neither table holds the voucher number, so there is nothing to show.
				if (PurchaseHeader == null)
				{
					return;
				}
				int FromSubModule2 = 7;
				string AnnexNo2 = Convert.ToString(PurchaseHeader.BilagsNr);
				if ((from w in ctx.Documents
					where w.Company == GlobalVar.ActiveId && w.KontoNr == PurchaseHeader.FakKundeNr && w.FromModule == FromModule && w.FromSubModule == FromSubModule2 && w.FromLinkId == AnnexNo2
					select w).Any())
				{
					DocumentsPopup documentsPopup2 = new DocumentsPopup(DocumentFromModule.Indkoeb, DocumentFromSubModule.Indkoebsfaktura, PurchaseHeader.FakKundeNr, Convert.ToString(PurchaseHeader.BilagsNr));
					documentsPopup2.lNavnDocumentFrom.Text = "Dokumenter: Faktura nr. " + PurchaseHeader.BilagsNr.ToString() + "  - Kreditor: (" + PurchaseHeader.FakKundeNr + ") " + PurchaseHeader.FakKundeNavn;
					documentsPopup2.AutoOpenSingleDoc = true;
					documentsPopup2.AllowDelete = true;
					documentsPopup2.DocFolderPath = "";
					documentsPopup2.Prefix = "";
					documentsPopup2.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Opens the product catalogue only for a line with a non-empty VareNr and LinieType 1; a
		/// null LinieType compares false, so nothing opens. CurrentWo_TmpLine itself is read
		/// without a null check.
		/// </summary>
		private void JumpToProduct_Click(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(CurrentWo_TmpLine.VareNr))
			{
				short? linieType = CurrentWo_TmpLine.LinieType;
				if (linieType == 1)
				{
					JumpToForm.ProductCatalogue(0, active_status.Alle, CurrentWo_TmpLine.VareNr, true);
				}
			}
		}

		/// <summary>
		/// Opens the work order whose voucher number is stored in the current line's VareNr in a
		/// new form under the same MDI parent. MainListData is called before wo_HeaderList is
		/// searched. The order opens when it is unlocked or when the current user holds the lock;
		/// otherwise a popup names the user who holds it. A number not in the list produces no form
		/// and no message.
		/// </summary>
		private void JumpToWorkOrder_Click(object sender, EventArgs e)
		{
			MainListData();
			// A VareNr that is not numeric gives 0.
			int.TryParse(Convert.ToString(CurrentWo_TmpLine.VareNr), out var OpenWorkOrderNo);
			WorkOrder_HeaderList b = wo_HeaderList.FirstOrDefault((WorkOrder_HeaderList w) => w.BilagsNr == OpenWorkOrderNo);
			if (b != null && (!b.Locked || GlobalVar._CurrentUser == b.LockedBy))
			{
                var newWorkOrderForm = new Work_order_2024(CurrentWo_TmpLine.VareNr, "", true, false);
                newWorkOrderForm.Text = "Arbejdsordre (" + OpenWorkOrderNo + ") ";
                newWorkOrderForm.MdiParent = base.MdiParent;
                newWorkOrderForm.StartPosition = FormStartPosition.CenterScreen;
                newWorkOrderForm.Top = 0;
                newWorkOrderForm.Left = 0;
                // The new form receives this form's wo_HeaderList instead of starting without one.
                newWorkOrderForm.wo_HeaderList = wo_HeaderList;
                newWorkOrderForm.Show();
                return;
            }
			// Reached only for an order that is found and locked by another user.
			if (b != null && GlobalVar._CurrentUser != b.LockedBy)
			{
				MessageBoxLandaro_popup.Show(DesktopAlert_header, "Opgave " + b.BilagsNr + " information!", "Arbejdsordre " + b.BilagsNr + " er låst af " + b.LockedBy + "!", "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
			}
		}

		/// <summary>
		/// Lets the user choose a new status for the work order the current line refers to and
		/// writes it to OPGHVD_TMP. With the sub-orders box checked, rows whose ParentId equals
		/// that order's Id get the same status, which reaches direct children only and not their
		/// children. After OK, the active GridLines row's StatusTxt is set to the status
		/// description even when no OPGHVD_TMP row was found.
		/// </summary>
		private void ChangeWorkOrderStatus_Click(object sender, EventArgs e)
		{
			if (CurrentWo_TmpLines.Count <= 0)
			{
				return;
			}
			int.TryParse(Convert.ToString(CurrentWo_TmpLine.VareNr), out var OpenWorkOrderNo);
			// OpenWorkOrder may be null if the line's number is not in the header list. The query
			// below is then skipped.
			WorkOrder_HeaderList OpenWorkOrder = wo_HeaderList.FirstOrDefault((WorkOrder_HeaderList w) => w.BilagsNr == OpenWorkOrderNo);
			using (Landaro.Functions.prompt.ChangeWorkOrderStatus changeWorkOrderStatus = new Landaro.Functions.prompt.ChangeWorkOrderStatus())
			{
				if (changeWorkOrderStatus.ShowDialog() == DialogResult.OK)
				{
					// A status value that does not parse gives 0, which is cast to
					// OpgaveStatusTypes as is.
					int.TryParse(Convert.ToString(changeWorkOrderStatus.Cb_wo_status.Value), out var statusValue);
					OpgaveStatusTypes opgaveStatusTypes = (OpgaveStatusTypes)statusValue;
					bool changeSubWorkOrders = false;
					bool.TryParse(Convert.ToString(changeWorkOrderStatus.CbxChangeSubWorkOrders.Checked), out changeSubWorkOrders);
					using (LandaroStdDirectoriesEntities ctx = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
					{
						OPGHVD_TMP WoChild = OpenWorkOrder == null ? null : (from w in ctx.OPGHVD_TMP
							where w.Id == OpenWorkOrder.Id
							select w).FirstOrDefault();
						if (WoChild != null)
						{
							WoChild.OpgStatus = (int)opgaveStatusTypes;
							// The parent's status is saved before the children are loaded, so the
							// two updates use separate SaveChanges calls; if the second one fails,
							// the parent has already been changed.
							ctx.SaveChanges();
							if (changeSubWorkOrders)
							{
								foreach (OPGHVD_TMP item in (from w in ctx.OPGHVD_TMP
									where w.ParentId == WoChild.Id
									select w).ToList())
								{
									item.OpgStatus = (int)opgaveStatusTypes;
								}
								ctx.SaveChanges();
							}
						}
					}
					GridLines.ActiveRow.Cells["StatusTxt"].Value = opgaveStatusTypes.GetDescription();
				}
			}
		}

		/// <summary>
		/// Hides every column of band 0 and attaches a filter to each one. It then shows six
		/// columns in a fixed order, using VisiblePosition as a running counter: invBilagNr 1,
		/// TypeTxt 2, invDate 3, invSubtotal 4, intMoms 5 and invIalt 6. Rows are read-only and are
		/// selected one at a time by clicking any cell.
		/// </summary>
		private void GridInvoices_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			int VisiblePosition = 0;
			gridInvoices.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
			gridInvoices.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
			gridInvoices.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
			UltraGridBand band = e.Layout.Bands[0];
			for (int i = 0; i <= band.Columns.Count - 1; i++)
			{
				band.Columns[i].Hidden = true;
				GridFilter.Create(band.Columns[i]);
			}
			VisiblePosition++;
			band.Columns["invBilagNr"].Header.Caption = "Bilag";
			band.Columns["invBilagNr"].Width = 90;
			band.Columns["invBilagNr"].Header.VisiblePosition = VisiblePosition;
			band.Columns["invBilagNr"].Hidden = false;
			band.Columns["invBilagNr"].CellAppearance.TextHAlign = HAlign.Right;
			band.Columns["invBilagNr"].SortIndicator = SortIndicator.Disabled;
			band.Columns["invBilagNr"].CellActivation = Activation.NoEdit;
			VisiblePosition++;
			// The Exists check means that running the layout again does not add TypeTxt a second
			// time; its text is filled per row by GridInvoices_InitializeRow.
			if (!band.Columns.Exists("TypeTxt"))
			{
				band.Columns.Add("TypeTxt");
			}
			band.Columns["TypeTxt"].Style = ColumnStyle.Default;
			band.Columns["TypeTxt"].CellDisplayStyle = CellDisplayStyle.PlainText;
			band.Columns["TypeTxt"].DataType = typeof(string);
			band.Columns["TypeTxt"].Hidden = false;
			band.Columns["TypeTxt"].Header.VisiblePosition = VisiblePosition;
			band.Columns["TypeTxt"].Header.Caption = "Type";
			band.Columns["TypeTxt"].Width = 100;
			band.Columns["TypeTxt"].CellAppearance.TextHAlign = HAlign.Left;
			band.Columns["TypeTxt"].CellActivation = Activation.NoEdit;
			VisiblePosition++;
			band.Columns["invDate"].Header.Caption = "Dato";
			band.Columns["invDate"].Width = 100;
			band.Columns["invDate"].Header.VisiblePosition = VisiblePosition;
			band.Columns["invDate"].Hidden = false;
			band.Columns["invDate"].CellAppearance.TextHAlign = HAlign.Left;
			// With Nullable set to EmptyString and NullText set to a space, a missing date shows
			// as a blank cell.
			band.Columns["invDate"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			band.Columns["invDate"].NullText = " ";
			band.Columns["invDate"].Format = "dd-MM-yyyy";
			band.Columns["invDate"].SortIndicator = SortIndicator.Disabled;
			band.Columns["invDate"].CellActivation = Activation.NoEdit;
			VisiblePosition++;
			band.Columns["invSubtotal"].Header.Caption = "Netto";
			band.Columns["invSubtotal"].Width = 100;
			band.Columns["invSubtotal"].Header.VisiblePosition = VisiblePosition;
			band.Columns["invSubtotal"].Hidden = false;
			band.Columns["invSubtotal"].CellAppearance.TextHAlign = HAlign.Right;
			band.Columns["invSubtotal"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			band.Columns["invSubtotal"].NullText = " ";
			band.Columns["invSubtotal"].Format = "#,##0.00";
			band.Columns["invSubtotal"].SortIndicator = SortIndicator.Disabled;
			band.Columns["invSubtotal"].CellActivation = Activation.NoEdit;
			VisiblePosition++;
			band.Columns["intMoms"].Header.Caption = "Moms";
			band.Columns["intMoms"].Width = 100;
			band.Columns["intMoms"].Header.VisiblePosition = VisiblePosition;
			band.Columns["intMoms"].Hidden = false;
			band.Columns["intMoms"].CellAppearance.TextHAlign = HAlign.Right;
			band.Columns["intMoms"].ValueList = null;
			band.Columns["intMoms"].Format = "#,##0.00";
			band.Columns["intMoms"].SortIndicator = SortIndicator.Disabled;
			band.Columns["intMoms"].CellActivation = Activation.NoEdit;
			VisiblePosition++;
			band.Columns["invIalt"].Header.Caption = "I alt";
			band.Columns["invIalt"].Width = 100;
			band.Columns["invIalt"].Header.VisiblePosition = VisiblePosition;
			band.Columns["invIalt"].Hidden = false;
			band.Columns["invIalt"].CellAppearance.TextHAlign = HAlign.Right;
			band.Columns["invIalt"].Format = "#,##0.00";
			band.Columns["invIalt"].CellDisplayStyle = CellDisplayStyle.FormattedText;
			band.Columns["invIalt"].SortIndicator = SortIndicator.Disabled;
			band.Columns["invIalt"].CellActivation = Activation.NoEdit;
			e.Layout.Override.SelectTypeRow = SelectType.Single;
			e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
			ultragrid.set_grid_override_settings(gridInvoices, true, true, true, false, null, null);
		}

		/// <summary>
		/// Writes the description of the numeric invoice_type cell into the TypeTxt cell. Empty
		/// values are skipped, and a value that is not numeric parses to 0 and is cast to
		/// WorkOrderInvoiceType as is. Any exception, for example ToString on a null cell value, is
		/// logged, and the row is left without a TypeTxt text.
		/// </summary>
		private void GridInvoices_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			try
			{
				if (e.Row.Cells["invoice_type"].Value.ToString() != "")
				{
					WorkOrderInvoiceType WoInvType = WorkOrderInvoiceType.none;
					int.TryParse(e.Row.Cells["invoice_type"].Value.ToString(), out var invoiceType);
					WoInvType = (WorkOrderInvoiceType)invoiceType;
					e.Row.Cells["TypeTxt"].Value = ((Enum)WoInvType).GetDescription();
				}
			}
			catch (Exception ex)
			{
				// Slashes, spaces and colons are replaced or removed from the timestamp, so the
				// string passed as the second argument contains none of them.
				Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs.cs grid_proj_invoice_InitializeRow (#invoice_type)", ex, "");
			}
		}

		/// <summary>
		/// On a right click, selects the data row under the pointer and activates it unless it is
		/// disabled, so ActiveRow then points at the clicked row. Clicks on headers or empty space
		/// find no data row and change nothing.
		/// </summary>
		private void GridInvoices_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right)
			{
				return;
			}
			UltraGridRow row = gridInvoices.DisplayLayout.UIElement.ElementFromPoint(e.Location)?.GetContext(typeof(UltraGridRow)) as UltraGridRow;
			if (row != null && row.IsDataRow)
			{
				row.Selected = true;
				if (row.Activation != Activation.Disabled)
				{
					row.Activated = true;
				}
			}
		}

		/// <summary>
		/// Stores the new material price in the header and shows material plus service price as the
		/// fixed price; a box value that does not parse counts as 0. For example, 1200 and 300 show
		/// 1500.
		/// </summary>
		private void Tb_material_price_ValueChanged(object sender, EventArgs e)
		{
			decimal.TryParse(tb_material_price.Value.ToString(), out var materialPrice);
			CurrentWo_TmpHeader.material_price = materialPrice;
			decimal.TryParse(tb_ydelser_price.Value.ToString(), out var ydelserPrice);
			decimal fixedPrice = materialPrice + ydelserPrice;
			tb_fixed_price.Value = fixedPrice;
		}

		/// <summary>
		/// Acts only when Grid_list has an active row and the new sum differs from the stored
		/// fixed_price. It then sets all three header prices together, recalculates the header
		/// totals and asks the user to recalculate the budget figures. For example, with a stored
		/// fixed price of 1000, material 700 and service 300, the sum equals 1000 and nothing
		/// happens.
		/// </summary>
		private void Tb_material_price_Leave(object sender, EventArgs e)
		{
			if (Grid_list.ActiveRow != null)
			{
				// The ValueChanged handler has already stored the typed value in material_price,
				// so the stored fixed_price is compared with the new sum instead.
				decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.fixed_price), out var oldFixedPrice);
				decimal.TryParse(tb_material_price.Value.ToString(), out var materialPrice);
				decimal.TryParse(tb_ydelser_price.Value.ToString(), out var ydelserPrice);
				if (materialPrice + ydelserPrice != oldFixedPrice)
				{
					CurrentWo_TmpHeader.material_price = materialPrice;
					CurrentWo_TmpHeader.ydelser_price = ydelserPrice;
					decimal fixedPrice = materialPrice + ydelserPrice;
					CurrentWo_TmpHeader.fixed_price = fixedPrice;
					Calc_and_upd_header_total("tb_material_price_Leave");
					LandaroMessageBox.Show("Hvis budget tal er ændret/oprettet, bør du foretage en genberegning på fanen [Oversigt (Opgave)]", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		/// <summary>
		/// Mirror of the material handler: the service price is stored in the header and the sum is
		/// shown, with unparsable values counted as 0.
		/// </summary>
		private void Tb_ydelser_price_ValueChanged(object sender, EventArgs e)
		{
			decimal.TryParse(tb_material_price.Value.ToString(), out var materialPrice);
			decimal.TryParse(tb_ydelser_price.Value.ToString(), out var ydelserPrice);
			CurrentWo_TmpHeader.ydelser_price = ydelserPrice;
			decimal fixedPrice = materialPrice + ydelserPrice;
			tb_fixed_price.Value = fixedPrice;
		}

		/// <summary>
		/// Uses the same check as the material Leave handler, so leaving either box recalculates
		/// the totals once the sum differs from the stored fixed price.
		/// </summary>
		private void Tb_ydelser_price_Leave(object sender, EventArgs e)
		{
			if (Grid_list.ActiveRow != null)
			{
				// As with material price, ValueChanged has already written ydelser_price, so the
				// stored fixed_price is compared with the new sum.
				decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.fixed_price), out var oldFixedPrice);
				decimal.TryParse(tb_ydelser_price.Value.ToString(), out var ydelserPrice);
				decimal.TryParse(tb_material_price.Value.ToString(), out var materialPrice);
				if (materialPrice + ydelserPrice != oldFixedPrice)
				{
					CurrentWo_TmpHeader.material_price = materialPrice;
					CurrentWo_TmpHeader.ydelser_price = ydelserPrice;
					decimal fixedPrice = materialPrice + ydelserPrice;
					CurrentWo_TmpHeader.fixed_price = fixedPrice;
					Calc_and_upd_header_total("tb_ydelser_price_Leave");
					LandaroMessageBox.Show("Hvis budget tal er ændret/oprettet, bør du foretage en genberegning på fanen [Oversigt (Opgave)]", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		/// <summary>
		/// Recalculates the header totals on demand and confirms with a message, whatever the
		/// prices are.
		/// </summary>
		private void BuGenberegn_Click(object sender, EventArgs e)
		{
			Calc_and_upd_header_total("buGenberegn_Click");
			LandaroMessageBox.Show("Genberegning udført!", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// Lets the user pick a new parent for the work order in Grid_list's active row, which must
		/// not be null. The dialog receives the customer, the voucher number, the current parent
		/// number, the children level count and a limit of 2 sub levels. The move is made by
		/// WoFunctions.MoveToParent and followed by a refresh. It happens only on OK with an active
		/// row in the dialog's grid.
		/// </summary>
		private void SelectParentWorkOrder_Click(object sender, EventArgs e)
		{
			SelectWorkOrder selectWorkOrder = new SelectWorkOrder();
			selectWorkOrder.BringToFront();
			string customerNo = Grid_list.ActiveRow.Cells["FakKundeNr"].Text;
			// Cells that are empty or not numeric give 0 for the voucher number, the id, the level
			// count and the parent number.
			int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Text), out var annexNo);
			int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["id"].Text), out var workOrderId);
			int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["ChildrenLevelCount"].Text), out var childrenLevelCount);
			int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["ParentNo"].Text), out var parentAnnexNo);
			selectWorkOrder.CustomerNo = customerNo;
			selectWorkOrder.AnnexNo = annexNo;
			selectWorkOrder.ParentAnnexNo = parentAnnexNo;
			selectWorkOrder.MaxSubLevels = 2;
			selectWorkOrder.ChildrenLevelCount = childrenLevelCount;
			if (selectWorkOrder.ShowDialog() == DialogResult.OK)
			{
				if (selectWorkOrder.grid_list.ActiveRow != null)
				{
					int.TryParse(Convert.ToString(selectWorkOrder.grid_list.ActiveRow.Cells["id"].Value), out var newParentId);
					int.TryParse(Convert.ToString(selectWorkOrder.grid_list.ActiveRow.Cells["BilagsNr"].Value), out var newParentAnnexNo);
					WoFunctions.MoveToParent(workOrderId, newParentId, newParentAnnexNo, true);
					ToolClick_refresh(true, true);
				}
			}
			// The dialog is disposed however it was closed.
			selectWorkOrder.Dispose();
			// After the dialog is disposed, this form is brought back to the front.
			BringToFront();
		}
	}
}
