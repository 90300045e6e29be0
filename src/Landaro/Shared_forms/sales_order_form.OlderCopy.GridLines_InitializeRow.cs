/*
 * Sets up each row of the sales-order line grid as it is initialized: how it looks, whether it can
 * be edited, and its derived display cells. GridLines_InitializeRow reads the row's line type,
 * quantity and delivered quantity. It fills the note, batch and serial marker cells, then sets
 * each cell's activation and style resource. When line_price_with_VAT is set it also recomputes
 * the VAT-inclusive price and total. Every write it makes to the row is done while
 * GridLines_AfterCellUpdate is detached, so that handler does not react to them. The
 * column-chooser and row-deactivate handlers rerun the layout when the chooser closes and can drop
 * a blank temporary line.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Enities.commondata_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.Utilities.Enities.sales_order_class;
using Landaro.Utilities.general_data;
using Landaro.Utilities.Reportdata;
using Landaro.Utilities.SAL;
using Landaro.Utilities.SAL.Bev;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinMaskedEdit;
using Landaro.Shared_forms.frmMessage;
using LicensLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities.Enities.customer_class;
using Landaro.Utilities.Tree;
using Landaro.Shared_forms.frm_sal;
using Landaro.Shared_forms.frm_customer;
using Landaro.Utilities.Enities.commondata_class_dk;
using Landaro.Shared_forms.Extensions;
using Landaro.Utilities.Enities.item_express_class;
using Landaro.Shared_forms.frm_calc;
using Landaro.Parameters.EndPoints.Import;

namespace Landaro.Shared_forms
{
	public partial class sales_order_form : Form
	{
		/// <summary>
		/// Runs when the column chooser dialog closes, so the grid layout is rebuilt after the user
		/// has shown or hidden columns.
		/// </summary>
		private void LineDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			SalesLinesInitializeLayout();
		}

		/// <summary>
		/// Both layout paths go through SalesLinesInitializeLayout, so a layout change only needs
		/// to be made in that one method.
		/// </summary>
		private void GridLines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			SalesLinesInitializeLayout();
		}

		private void GridLines_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			// A cell whose value is DBNull gives an empty string, which TryParse rejects, so the
			// value stays at 0; a null Value would throw on ToString.
			int lineTypeValue = 0;
			int.TryParse(e.Row.Cells["LinieType"].Value.ToString(), out lineTypeValue);
			SalesLineTypes lineType = SalesLineTypes.LineData;
			// The parsed number is cast to the enum with no range check, so the earlier LineData
			// default is always overwritten. An unparsable type gives member 0.
			lineType = (SalesLineTypes)lineTypeValue;
			// Starts at zero with scale 2. A failed TryParse also leaves 0, so an empty
			// FlgseddelAntal counts as "nothing delivered".
			decimal deliveredQuantity = new decimal(0, 0, 0, false, 2);
			decimal.TryParse(e.Row.Cells["FlgseddelAntal"].Value.ToString(), out deliveredQuantity);
			decimal quantity = new decimal(0, 0, 0, false, 2);
			decimal.TryParse(e.Row.Cells["Antal"].Value.ToString(), out quantity);
			// The handler is detached before SetLineBatchSerieNo and the NotatText writes, so
			// these display-only values do not count as user edits. It is reattached right after.
			GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
			SetLineBatchSerieNo(e.Row);
			// A multi-line description is marked "N.." in blue; a single-line one gets "n" in
			// black. The colour is set as ForeColorDisabled, which is the colour used when the
			// cell is drawn disabled.
			if (Landaro.Utilities.tools.IsMultiLine(e.Row.Cells["Betegnelse"].Value.ToString()))
			{
				e.Row.Cells["NotatText"].Value = "N..";
				e.Row.Cells["NotatText"].Appearance.ForeColorDisabled = Color.Blue;
			}
			else
			{
				e.Row.Cells["NotatText"].Value = "n";
				e.Row.Cells["NotatText"].Appearance.ForeColorDisabled = Color.Black;
			}
			GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
			// Round-trips the radio button's Checked flag through a string; the result is always
			// equal to Checked.
			bool.TryParse(rbNotDetailInvoice.Checked.ToString(), out var notDetailInvoice);
			if (!notDetailInvoice)
			{
				// These are grid-wide override settings, but they are set again on every row that
				// is initialized while detail invoicing is active. The Delete, Drag and Remark
				// buttons are made NoEdit so their cells can be activated but not typed into.
				GridLines.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
				GridLines.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
				GridLines.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
				GridLines.DisplayLayout.Override.RowAppearance.ResetBackColor();
				e.Row.Cells["DeleteButton"].Activation = Activation.NoEdit;
				e.Row.Cells["DragButton"].Activation = Activation.NoEdit;
				e.Row.Cells["RemarkButton"].Activation = Activation.NoEdit;
			}
			// The line total is always made inactive and left out of tab order, whatever the
			// invoice mode.
			e.Row.Cells["Ialt"].Activation = Activation.Disabled;
			e.Row.Cells["Ialt"].TabStop = DefaultableBoolean.False;
			if (line_price_with_VAT)
			{
				e.Row.Cells["Ialt_VAT"].Activation = Activation.Disabled;
				e.Row.Cells["Ialt_VAT"].TabStop = DefaultableBoolean.False;
			}
			if (!notDetailInvoice)
			{
				// LineData rows have no quantity or price. All value cells are locked and given
				// the "Hide" style resource. The optional columns are checked with Exists first,
				// because the band does not always contain them.
				if (lineType == SalesLineTypes.LineData)
				{
					e.Row.Cells["Antal"].Activation = Activation.NoEdit;
					e.Row.Cells["Lokation"].Activation = Activation.NoEdit;
					e.Row.Cells["Dim"].Activation = Activation.NoEdit;
					e.Row.Cells["VareKøbsPris"].Activation = Activation.NoEdit;
					e.Row.Cells["list_price"].Activation = Activation.NoEdit;
					e.Row.Cells["avance"].Activation = Activation.NoEdit;
					e.Row.Cells["Pris"].Activation = Activation.NoEdit;
					e.Row.Cells["RabatPct"].Activation = Activation.NoEdit;
					e.Row.Cells["Enhed"].Activation = Activation.NoEdit;
					e.Row.Cells["note"].Activation = Activation.NoEdit;
					// Once a delivered quantity other than zero is recorded, the line type cell is
					// disabled, so that line's type can no longer be changed.
					if (deliveredQuantity != new decimal(0, 0, 0, false, 2))
					{
						e.Row.Cells["LinieType"].Activation = Activation.Disabled;
						e.Row.Cells["LinieType"].Appearance.StyleResourceName = "GridCellLine";
					}
					e.Row.Cells["Antal"].Appearance.StyleResourceName = "Hide";
					e.Row.Cells["LevAntal"].Appearance.StyleResourceName = "Hide";
					e.Row.Cells["Lokation"].Appearance.StyleResourceName = "Hide";
					e.Row.Cells["Dim"].Appearance.StyleResourceName = "Hide";
					e.Row.Cells["VareKøbsPris"].Appearance.StyleResourceName = "Hide";
					e.Row.Cells["list_price"].Appearance.StyleResourceName = "Hide";
					e.Row.Cells["avance"].Appearance.StyleResourceName = "Hide";
					e.Row.Cells["RabatPct"].Appearance.StyleResourceName = "Hide";
					e.Row.Cells["Pris"].Appearance.StyleResourceName = "Hide";
					e.Row.Cells["Enhed"].Appearance.StyleResourceName = "Hide";
					e.Row.Cells["note"].Appearance.StyleResourceName = "Hide";
					e.Row.Cells["NotatText"].Appearance.StyleResourceName = "Hide";
					e.Row.Cells["Ialt"].Appearance.StyleResourceName = "Hide";
					if (e.Row.Band.Columns.Exists("Ialt_VAT"))
					{
						e.Row.Cells["Ialt_VAT"].Appearance.StyleResourceName = "Hide";
					}
					if (e.Row.Band.Columns.Exists("BatchNoText"))
					{
						e.Row.Cells["BatchNoText"].Appearance.StyleResourceName = "Hide";
					}
					if (e.Row.Band.Columns.Exists("SerieNrText"))
					{
						e.Row.Cells["SerieNrText"].Appearance.StyleResourceName = "Hide";
					}
				}
				else
				{
					// This branch covers PriceData, ExpenseData and any other type value. Lokation
					// is editable only for PriceData and NoEdit for ExpenseData. For any other
					// type it keeps whatever activation the row already had.
					e.Row.Cells["Antal"].Activation = Activation.AllowEdit;
					if (lineType == SalesLineTypes.PriceData)
					{
						e.Row.Cells["Lokation"].Activation = Activation.AllowEdit;
					}
					else if (lineType == SalesLineTypes.ExpenseData)
					{
						e.Row.Cells["Lokation"].Activation = Activation.NoEdit;
					}
					e.Row.Cells["Dim"].Activation = Activation.AllowEdit;
					e.Row.Cells["VareKøbsPris"].Activation = Activation.AllowEdit;
					e.Row.Cells["list_price"].Activation = Activation.AllowEdit;
					e.Row.Cells["avance"].Activation = Activation.AllowEdit;
					e.Row.Cells["Pris"].Activation = Activation.AllowEdit;
					e.Row.Cells["RabatPct"].Activation = Activation.AllowEdit;
					e.Row.Cells["Enhed"].Activation = Activation.AllowEdit;
					e.Row.Cells["note"].Activation = Activation.AllowEdit;
					if (deliveredQuantity != new decimal(0, 0, 0, false, 2))
					{
						e.Row.Cells["LinieType"].Activation = Activation.Disabled;
						e.Row.Cells["LinieType"].Appearance.StyleResourceName = "GridCellLine";
					}
					// A fully delivered line is locked. For example, Antal 3 and FlgseddelAntal 3
					// disables pricing, unit, note and description. Antal 0 with nothing delivered
					// also matches, as do two unparsable values, since both become 0.
					if (quantity == deliveredQuantity)
					{
						e.Row.Cells["Lokation"].Activation = Activation.Disabled;
						e.Row.Cells["Dim"].Activation = Activation.Disabled;
						e.Row.Cells["VareKøbsPris"].Activation = Activation.Disabled;
						e.Row.Cells["list_price"].Activation = Activation.Disabled;
						e.Row.Cells["avance"].Activation = Activation.Disabled;
						e.Row.Cells["Pris"].Activation = Activation.Disabled;
						e.Row.Cells["RabatPct"].Activation = Activation.Disabled;
						e.Row.Cells["Enhed"].Activation = Activation.Disabled;
						e.Row.Cells["note"].Activation = Activation.Disabled;
						e.Row.Cells["Betegnelse"].Activation = Activation.Disabled;
					}
					// The styles mirror the activation above: editable cells get "GridCellLine",
					// and the computed totals get "GridCellLineDisabled".
					e.Row.Cells["Antal"].Appearance.StyleResourceName = "GridCellLine";
					e.Row.Cells["LevAntal"].Appearance.StyleResourceName = "GridCellLine";
					if (lineType == SalesLineTypes.PriceData)
					{
						e.Row.Cells["Lokation"].Appearance.StyleResourceName = "GridCellLine";
					}
					else if (lineType == SalesLineTypes.ExpenseData)
					{
						e.Row.Cells["Lokation"].Appearance.StyleResourceName = "Hide";
					}
					e.Row.Cells["Dim"].Appearance.StyleResourceName = "GridCellLine";
					e.Row.Cells["VareKøbsPris"].Appearance.StyleResourceName = "GridCellLine";
					e.Row.Cells["list_price"].Appearance.StyleResourceName = "GridCellLine";
					e.Row.Cells["avance"].Appearance.StyleResourceName = "GridCellLine";
					e.Row.Cells["RabatPct"].Appearance.StyleResourceName = "GridCellLine";
					e.Row.Cells["Pris"].Appearance.StyleResourceName = "GridCellLine";
					e.Row.Cells["Enhed"].Appearance.StyleResourceName = "GridCellLine";
					e.Row.Cells["note"].Appearance.StyleResourceName = "GridCellLine";
					e.Row.Cells["NotatText"].Appearance.StyleResourceName = "GridCellLine";
					e.Row.Cells["Ialt"].Appearance.StyleResourceName = "GridCellLineDisabled";
					if (e.Row.Band.Columns.Exists("Ialt_VAT"))
					{
						e.Row.Cells["Ialt_VAT"].Appearance.StyleResourceName = "GridCellLineDisabled";
					}
					if (e.Row.Band.Columns.Exists("BatchNoText"))
					{
						e.Row.Cells["BatchNoText"].Appearance.StyleResourceName = "GridCellLine";
					}
					if (e.Row.Band.Columns.Exists("SerieNrText"))
					{
						e.Row.Cells["SerieNrText"].Appearance.StyleResourceName = "GridCellLine";
					}
				}
            }
			// Only applies in detail mode with the color_field_itemtype_partlist setting on. A
			// Varetype value of 5 restyles the item number cell; an unparsable Varetype stays 0
			// and is left alone.
			if (!notDetailInvoice && sales_settings.color_field_itemtype_partlist)
			{
				int itemType = 0;
				int.TryParse(e.Row.Cells["Varetype"].Value.ToString(), out itemType);
				if (itemType == 5)
				{
					e.Row.Cells["VareNr"].Appearance.StyleResourceName = "GridStatus 3 Light";
				}
			}
			// The handler is detached again because the VAT cells are written here. LineData rows
			// get 0.00 in both VAT cells. Other rows get Pris_VAT from cal_VAT(Pris, MomsPct,
			// false) and Ialt_VAT from Ialt plus Moms; for example, Ialt 100.00 and Moms 25.00
			// give 125.00.
			if (line_price_with_VAT)
			{
				GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
				if (lineType == SalesLineTypes.LineData)
				{
					e.Row.Cells["Pris_VAT"].Value = 0.00m;
					e.Row.Cells["Ialt_VAT"].Value = 0.00m;
				}
				else
				{
					decimal price = 0.00m;
					decimal.TryParse(e.Row.Cells["Pris"].Value.ToString(), out price);
					decimal lineQuantity = 0.00m;
					decimal.TryParse(e.Row.Cells["Antal"].Value.ToString(), out lineQuantity);
					decimal lineTotal = 0.00m;
					decimal.TryParse(e.Row.Cells["Ialt"].Value.ToString(), out lineTotal);
					decimal vatAmount = 0.00m;
					decimal.TryParse(e.Row.Cells["Moms"].Value.ToString(), out vatAmount);
					decimal vatPct = 0.00m;
					decimal.TryParse(e.Row.Cells["MomsPct"].Value.ToString(), out vatPct);
					decimal priceWithVat = cal_VAT(price, vatPct, false);
					decimal totalWithVat = lineTotal + vatAmount;
					e.Row.Cells["Pris_VAT"].Value = priceWithVat;
					e.Row.Cells["Ialt_VAT"].Value = totalWithVat;
				}
                GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
			}
		}

		/// <summary>
		/// Fills the BatchNoText and SerieNrText display cells from the row's codes and numbers,
		/// and does so only when LicenseUtils.BatchSerie is on. Each display cell is first cleared
		/// to "" if it exists. Codes 2, 3, 6 and 7 show "#" in red while the number is missing, or
		/// the number in blue once it is set. Any other code, including an unparsable one read as
		/// 0, shows the number in blue or "-" in black. BatchNr, batch_number, SnBnKode and
		/// serial_number are read without an Exists check, so those columns must be present.
		/// </summary>
		private void SetLineBatchSerieNo(UltraGridRow _row)
		{
			if (LicenseUtils.BatchSerie)
			{
				bool hasBatchColumn = false;
				string batchNumber = "";
				Int16 batchCode = 0;
				if (_row.Cells.Exists("BatchNoText"))
				{
					hasBatchColumn = true;
					_row.Cells["BatchNoText"].Value = "";
				}
				if (_row.Cells["BatchNr"].Value != null)
				{
					Int16.TryParse(_row.Cells["BatchNr"].Value.ToString(), out batchCode);
				}
				// Codes 2/3 and 6/7 run identical steps. When BatchNoText is absent, nothing is
				// written for these codes.
				if (batchCode == 2 || batchCode == 3)
				{
					if (_row.Cells["batch_number"].Value != null)
					{
						batchNumber = _row.Cells["batch_number"].Value.ToString();
					}
					if (hasBatchColumn)
					{
						if (batchNumber == "")
						{
							_row.Cells["BatchNoText"].Value = "#";
							_row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Red;
						}
						else
						{
							_row.Cells["BatchNoText"].Value = batchNumber;
							_row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Blue;
						}
					}
				}
				else if (batchCode == 6 || batchCode == 7)
				{
					if (_row.Cells["batch_number"].Value != null)
					{
						batchNumber = _row.Cells["batch_number"].Value.ToString();
					}
					if (hasBatchColumn)
					{
						if (batchNumber == "")
						{
							_row.Cells["BatchNoText"].Value = "#";
							_row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Red;
						}
						else
						{
							_row.Cells["BatchNoText"].Value = batchNumber;
							_row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Blue;
						}
					}
				}
				else if (_row.Cells["batch_number"].Value != null)
				{
					batchNumber = _row.Cells["batch_number"].Value.ToString();
					if (hasBatchColumn)
					{
						if (batchNumber != "")
						{
							_row.Cells["BatchNoText"].Value = batchNumber;
							_row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Blue;
						}
						else
						{
							_row.Cells["BatchNoText"].Value = "-";
							_row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Black;
						}
					}
				}
				else if (hasBatchColumn)
				{
					_row.Cells["BatchNoText"].Value = "-";
					_row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Black;
				}
				bool hasSerialColumn = false;
				string serialNumber = "";
				Int16 serialCode = 0;
				if (_row.Cells.Exists("SerieNrText"))
				{
					hasSerialColumn = true;
					_row.Cells["SerieNrText"].Value = "";
				}
				if (_row.Cells["SnBnKode"].Value != null)
				{
					Int16.TryParse(_row.Cells["SnBnKode"].Value.ToString(), out serialCode);
				}
				// The serial part follows the same rules as the batch part, with SnBnKode as the
				// code and serial_number as the value.
				switch (serialCode)
				{
				case 2:
				case 3:
					if (_row.Cells["serial_number"].Value != null)
					{
						serialNumber = _row.Cells["serial_number"].Value.ToString();
					}
					if (hasSerialColumn)
					{
						if (serialNumber == "")
						{
							_row.Cells["SerieNrText"].Value = "#";
							_row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Red;
						}
						else
						{
							_row.Cells["SerieNrText"].Value = serialNumber;
							_row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Blue;
						}
					}
					break;
				case 6:
				case 7:
					if (_row.Cells["serial_number"].Value != null)
					{
						serialNumber = _row.Cells["serial_number"].Value.ToString();
					}
					if (hasSerialColumn)
					{
						if (serialNumber == "")
						{
							_row.Cells["SerieNrText"].Value = "#";
							_row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Red;
						}
						else
						{
							_row.Cells["SerieNrText"].Value = serialNumber;
							_row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Blue;
						}
					}
					break;
				default:
					if (_row.Cells["serial_number"].Value != null)
					{
						serialNumber = _row.Cells["serial_number"].Value.ToString();
					}
					if (hasSerialColumn)
					{
						if (serialNumber != "")
						{
							_row.Cells["SerieNrText"].Value = serialNumber;
							_row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Blue;
						}
						else
						{
							_row.Cells["SerieNrText"].Value = "-";
							_row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Black;
						}
					}
					break;
				}
			}
		}

		/// <summary>
		/// Detaching before the helper call and reattaching after keeps exactly one FormClosing
		/// subscription on the dialog, even if it has been handled before. The closing handler then
		/// rebuilds the layout.
		/// </summary>
		private void GridLines_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
		{
			e.Dialog.FormClosing -= LineDialog_FormClosing;
			GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_lines, GridLines, _form_type, e, df_grid_display_lines, new Size(300, 100), false, "Salgsordre linjer");
			e.Dialog.FormClosing += LineDialog_FormClosing;
		}

		private void GridLines_BeforeRowDeactivate(object sender, CancelEventArgs e)
		{
			// Only acts when the active row is the last visible one and _line_list holds exactly
			// one entry. That entry must also be unsaved (id 0) and blank. Blank means an empty
			// VareNr for PriceData or ExpenseData, and an empty Betegnelse for LineData.
			// RemoveTmpLine(true) is then called as the user leaves the row.
			if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1 && _line_list != null && _line_list.Count() == 1)
			{
				if (_FakturaLineTypes_now == SalesLineTypes.PriceData || _FakturaLineTypes_now == SalesLineTypes.ExpenseData)
				{
					if (_line_list[0].VareNr == "" && _line_list[0].id == 0)
					{
						RemoveTmpLine(true);
					}
				}
				else if (_FakturaLineTypes_now == SalesLineTypes.LineData && _line_list[0].Betegnelse == "" && _line_list[0].id == 0)
				{
					RemoveTmpLine(true);
				}
			}
		}

		private void GridLines_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
		{
		}

		private void GridLines_BeforeCellDeactivate(object sender, CancelEventArgs e)
		{
		}
    }
}
