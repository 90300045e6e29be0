/*
 * Works out the estimated work hours for a work-order grid row, sets each line cell's editability,
 * style and tab stop by line type, and fills unset profit settings on the current header with
 * defaults. Calc_calculated_work_hours reads the row's cells, parses them with TryParse so bad
 * text becomes zero, and passes them to SalesFunctions.EstimatedWorkHours_FromPct.
 * Calc_calculated_work_hours_old works the hours out directly from the percentage, the line total
 * and the configured hour rate. SetLineCellColors makes one SetCellColors call per cell, and the
 * three-argument overload forwards to the four-argument one with the Normal line type.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Landaro.DAL;
using System.Data.Common;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions;
using Infragistics.Win.UltraWinTabControl;
using WinFormHtmlEditor;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        /// <summary>
        /// Gets the row's estimated hours from SalesFunctions.EstimatedWorkHours_FromPct. The line
        /// type and header id are read from cell Value, while quantity, price and percentages are
        /// read from the displayed Text.
        /// </summary>
        private decimal Calc_calculated_work_hours(UltraGridRow row)
        {
            int tmp_sales_myself_line_type;
            // If LinieType does not parse as an int, the temporary stays 0, and 0 is what gets
            // cast to SalesLineTypes.
            Int32.TryParse(Convert.ToString(row.Cells["LinieType"].Value), out tmp_sales_myself_line_type);
            SalesLineTypes sales_myself_line_type = (SalesLineTypes)tmp_sales_myself_line_type;

            string item_no = Convert.ToString(row.Cells["VareNr"].Text);
            decimal calculated_work_hours = 0.00M;

            // Only Normal lines with no item number stop here with 0. Any other line type goes on
            // to the calculation even when its item number is empty.
            if (sales_myself_line_type == SalesLineTypes.Normal && string.IsNullOrEmpty(item_no))
                return calculated_work_hours;


            string Currency = CustomerCurrency;

            decimal quantity;
            // Decimal.TryParse uses the current culture. Text it cannot parse leaves the value at
            // 0 rather than throwing.
            Decimal.TryParse(Convert.ToString(row.Cells["Antal"].Text), out quantity);

            decimal salesprice;
            Decimal.TryParse(Convert.ToString(row.Cells["Pris"].Text), out salesprice);

            decimal calculated_work_hours_pct;
            Decimal.TryParse(Convert.ToString(row.Cells["calculated_work_hours_pct"].Text), out calculated_work_hours_pct);


            // Some grids have no calculated_work_hours column. In that case 0 goes to the
            // calculation as the current hours.
            if (row.Cells.Exists("calculated_work_hours"))
            {
                Decimal.TryParse(Convert.ToString(row.Cells["calculated_work_hours"].Text), out calculated_work_hours);
            }

            int header_id;
            int.TryParse(Convert.ToString(row.Cells["wo_head_id"].Value), out header_id);

            Guid tmp_row_id;
            // The row id passed on is built here and is not read from the grid row.
            tmp_row_id = new Guid();


            int tmp_gr_id;
            // The VareNr cell is also parsed as an int. Any item number that is not purely numeric
            // gives 0.
            Int32.TryParse(Convert.ToString(row.Cells["VareNr"].Value), out tmp_gr_id);

            decimal discount;
            // The discount is parsed as a decimal, so a fractional percentage such as 12.5 keeps
            // its value.
            decimal.TryParse(Convert.ToString(row.Cells["RabatPct"].Value), out discount);

            // The percentage goes by ref, so the callee may change it. That change stays in this
            // local and is not written back to the row; only the returned hours leave the method.
            calculated_work_hours = SalesFunctions.EstimatedWorkHours_FromPct(sales_myself_line_type, item_no,
                Currency, quantity, salesprice, discount, ref calculated_work_hours_pct,
                calculated_work_hours, header_id, tmp_row_id, tmp_gr_id);

            return calculated_work_hours;
        }
        /// <summary>
        /// Hours equal the percentage of the line total, divided by the estimated hour rate. For
        /// example, 20 % of a total of 5000 at a rate of 500 gives 1000 / 500 = 2 hours. A rate of
        /// zero makes the decimal division throw DivideByZeroException.
        /// </summary>
        private decimal Calc_calculated_work_hours_old(UltraGridRow row)
        {
            decimal calculated_work_hours_pct;
            Decimal.TryParse(Convert.ToString(row.Cells["calculated_work_hours_pct"].Text), out calculated_work_hours_pct);

            decimal ialt;
            Decimal.TryParse(Convert.ToString(row.Cells["ialt"].Text), out ialt);

            decimal conv = ((calculated_work_hours_pct / 100) * ialt) / Parameters.sales_settings.estimated_hour_rate;
            return conv;
        }

        /// <summary>
        /// The date, line type, item number and description cells are first made editable. The
        /// branches then set the rest. Line types other than Comment, Note, Normal and Internal get
        /// only those first four cells, and every other cell keeps its earlier state.
        /// </summary>
        private void SetLineCellColors(UltraGridRow Row, Landaro.Utilities.SalesLineTypes invoice_line_type)
        {
            SetCellColors(Row.Cells["LeveringsDato"], GridLineCellStatus.Enabled, Parameters.workorder_settings.linedate_field_tab);
            SetCellColors(Row.Cells["LinieType"], GridLineCellStatus.Enabled, Parameters.workorder_settings.linetype_field_tab);
            SetCellColors(Row.Cells["VareNr"], GridLineCellStatus.Enabled, true);
            SetCellColors(Row.Cells["Betegnelse"], GridLineCellStatus.Enabled, Parameters.workorder_settings.description_field_tab);

            // The Note branch later makes VareNr read-only and clears its tab stop again.
            Row.Cells["VareNr"].TabStop = DefaultableBoolean.True;

            // Comment lines hide every cell except the first four, and none of the hidden cells is
            // a tab stop.
            if (invoice_line_type == SalesLineTypes.Comment)
            {
                SetCellColors(Row.Cells["note"], GridLineCellStatus.Hidden, false);
                SetCellColors(Row.Cells["Antal"], GridLineCellStatus.Hidden, false);
                SetCellColors(Row.Cells["Dim"], GridLineCellStatus.Hidden, false);
                SetCellColors(Row.Cells["Enhed"], GridLineCellStatus.Hidden, false);
                SetCellColors(Row.Cells["Lokation"], GridLineCellStatus.Hidden, false);
                SetCellColors(Row.Cells["VareKøbsPris"], GridLineCellStatus.Hidden, false);
                SetCellColors(Row.Cells["list_price"], GridLineCellStatus.Hidden, false);
                SetCellColors(Row.Cells["Avance"], GridLineCellStatus.Hidden, false);
                SetCellColors(Row.Cells["PrisRV"], GridLineCellStatus.Hidden, false);
                SetCellColors(Row.Cells["RabatPct"], GridLineCellStatus.Hidden, false);
                SetCellColors(Row.Cells["calculated_work_hours_pct"], GridLineCellStatus.Hidden, false);
                if (Row.Cells.Exists("calculated_work_hours"))
                {
                    SetCellColors(Row.Cells["calculated_work_hours"], GridLineCellStatus.Hidden, false);
                }

                SetCellColors(Row.Cells["IaltRV"], GridLineCellStatus.Hidden, false);
                SetCellColors(Row.Cells["NotatText"], GridLineCellStatus.Hidden, false);

                SetCellColors(Row.Cells["LinieNr"], GridLineCellStatus.Hidden, false);
            }
            else if (invoice_line_type == SalesLineTypes.Note)
            {
                // Note lines keep the note and dimension cells editable, hide unit and location,
                // and make the pricing and hour cells read-only. Passing the line type only
                // changes the style for the Disnabled status, so ReadOnly cells still get
                // GridCellLine.
                SetCellColors(Row.Cells["LinieType"], GridLineCellStatus.ReadOnly, false, invoice_line_type);
                SetCellColors(Row.Cells["VareNr"], GridLineCellStatus.ReadOnly, false, invoice_line_type);
                SetCellColors(Row.Cells["note"], GridLineCellStatus.Enabled, Parameters.workorder_settings.line_column_note_tab);
                SetCellColors(Row.Cells["Antal"], GridLineCellStatus.ReadOnly, false, invoice_line_type);
                SetCellColors(Row.Cells["Dim"], GridLineCellStatus.Enabled, Parameters.workorder_settings.dimensions_field_tab);
                SetCellColors(Row.Cells["Enhed"], GridLineCellStatus.Hidden, false);
                SetCellColors(Row.Cells["Lokation"], GridLineCellStatus.Hidden, false);
                SetCellColors(Row.Cells["VareKøbsPris"], GridLineCellStatus.ReadOnly, false, invoice_line_type);
                SetCellColors(Row.Cells["list_price"], GridLineCellStatus.ReadOnly, false, invoice_line_type);
                SetCellColors(Row.Cells["Avance"], GridLineCellStatus.ReadOnly, false, invoice_line_type);
                SetCellColors(Row.Cells["PrisRV"], GridLineCellStatus.ReadOnly, false, invoice_line_type);
                SetCellColors(Row.Cells["RabatPct"], GridLineCellStatus.ReadOnly, false, invoice_line_type);
                SetCellColors(Row.Cells["calculated_work_hours_pct"], GridLineCellStatus.ReadOnly, false, invoice_line_type);
                if (Row.Cells.Exists("calculated_work_hours"))
                {
                    SetCellColors(Row.Cells["calculated_work_hours"], GridLineCellStatus.ReadOnly, false, invoice_line_type);
                }
                SetCellColors(Row.Cells["IaltRV"], GridLineCellStatus.ReadOnly, false, invoice_line_type);
                SetCellColors(Row.Cells["NotatText"], GridLineCellStatus.Hidden, false);

                SetCellColors(Row.Cells["LinieNr"], GridLineCellStatus.Hidden, false);
            }
            else if (invoice_line_type == SalesLineTypes.Normal || invoice_line_type == SalesLineTypes.Internal)
            {
                SetCellColors(Row.Cells["note"], GridLineCellStatus.Enabled, Parameters.workorder_settings.line_column_note_tab);
                SetCellColors(Row.Cells["Antal"], GridLineCellStatus.Enabled, Parameters.workorder_settings.quantity_field_tab);
                SetCellColors(Row.Cells["Dim"], GridLineCellStatus.Enabled, Parameters.workorder_settings.dimensions_field_tab);
                SetCellColors(Row.Cells["Enhed"], GridLineCellStatus.Enabled, Parameters.workorder_settings.line_column_unit_tab);
                SetCellColors(Row.Cells["Lokation"], GridLineCellStatus.Enabled, Parameters.workorder_settings.location_field_tab);
                SetCellColors(Row.Cells["VareKøbsPris"], GridLineCellStatus.Enabled, Parameters.workorder_settings.cost_price_tab);
                SetCellColors(Row.Cells["list_price"], GridLineCellStatus.Enabled, Parameters.workorder_settings.list_price_tab);
                SetCellColors(Row.Cells["Avance"], GridLineCellStatus.Enabled, Parameters.workorder_settings.avance_tab);
                SetCellColors(Row.Cells["PrisRV"], GridLineCellStatus.Enabled, Parameters.workorder_settings.price_field_tab);
                SetCellColors(Row.Cells["RabatPct"], GridLineCellStatus.Enabled, Parameters.workorder_settings.discount_field_tab);
                SetCellColors(Row.Cells["calculated_work_hours_pct"], GridLineCellStatus.Enabled, Parameters.workorder_settings.est_work_hours_pct_field_tab);
                if (Row.Cells.Exists("calculated_work_hours"))
                {
                    // The hours cell takes its tab stop setting from the same
                    // est_work_hours_pct_field_tab setting as the percentage cell.
                    SetCellColors(Row.Cells["calculated_work_hours"], GridLineCellStatus.Enabled, Parameters.workorder_settings.est_work_hours_pct_field_tab);
                }

                // This uses the three-argument overload, so the line type counts as Normal. IaltRV
                // gets the GridCellLineDisabled style on Internal lines as well.
                SetCellColors(Row.Cells["IaltRV"], GridLineCellStatus.Disnabled, false);
                SetCellColors(Row.Cells["NotatText"], GridLineCellStatus.Enabled, false);

                SetCellColors(Row.Cells["LinieNr"], GridLineCellStatus.Enabled, false);
            }
        }

        /// <summary>
        /// Callers that don't care about line type use this overload. It passes Normal, which
        /// affects only the Disnabled style choice.
        /// </summary>
        private void SetCellColors(UltraGridCell Cell, GridLineCellStatus StatusEnable, bool TabStop = false)
        {
            SetCellColors(Cell, StatusEnable, TabStop, Landaro.Utilities.SalesLineTypes.Normal);
        }
        /// <summary>
        /// Each status is turned into a grid Activation and a named style resource. Hidden and
        /// Disnabled both disable the cell and differ only in style. A status outside the four
        /// handled leaves Activation and style as they were, but still sets the tab stop.
        /// </summary>
        private void SetCellColors(UltraGridCell Cell, GridLineCellStatus StatusEnable, bool TabStop, Landaro.Utilities.SalesLineTypes invoice_line_type)
        {
            if (StatusEnable == GridLineCellStatus.Hidden)
            {
                Cell.Activation = Activation.Disabled;
                Cell.Appearance.StyleResourceName = "Hide";
            }
            else if (StatusEnable == GridLineCellStatus.Enabled)
            {
                Cell.Activation = Activation.AllowEdit;
                Cell.Appearance.StyleResourceName = "GridCellLine";

            }
            else if (StatusEnable == GridLineCellStatus.ReadOnly)
            {
                Cell.Activation = Activation.NoEdit;
                Cell.Appearance.StyleResourceName = "GridCellLine";
            }
            else if (StatusEnable == GridLineCellStatus.Disnabled)
            {
                Cell.Activation = Activation.Disabled;
                // Comment and Note lines get the text-line disabled style, and every other line
                // type gets the plain line disabled style.
                if (invoice_line_type == SalesLineTypes.Comment)
                {
                    Cell.Appearance.StyleResourceName = "GridCellTextLineDisabled";
                }
                else if (invoice_line_type == SalesLineTypes.Note)
                {
                    Cell.Appearance.StyleResourceName = "GridCellTextLineDisabled";
                }
                else
                    Cell.Appearance.StyleResourceName = "GridCellLineDisabled";
            }

            // TabStop is always written explicitly, so a cell that was a tab stop before loses it
            // when false is passed.
            if (TabStop)
            {
                Cell.TabStop= DefaultableBoolean.True;
            }
            else
            {
                Cell.TabStop = DefaultableBoolean.False;
            }
        }
        /// <summary>
        /// Gives defaults to profit settings on the temporary header that are still null, so later
        /// code can read them without null checks. Values that are already set are left alone.
        /// </summary>
        private void RemoveNullValues()
        {
            if (!CurrentWo_TmpHeader.UseCalcLineProfit.HasValue)
            {
                CurrentWo_TmpHeader.UseCalcLineProfit = false;
            }
            if (CurrentWo_TmpHeader.CalcLineProfitPriceType == null)
            {
                // When the profit price type is unset, "cost_price" becomes the default.
                CurrentWo_TmpHeader.CalcLineProfitPriceType = "cost_price";
            }

            if (!CurrentWo_TmpHeader.CalcLineProfitProduct.HasValue)
            {
                // The product, services, collection and BOM profit values all default to zero.
                CurrentWo_TmpHeader.CalcLineProfitProduct = 0.00M;
            }
            if (!CurrentWo_TmpHeader.CalcLineProfitServices.HasValue)
            {
                CurrentWo_TmpHeader.CalcLineProfitServices = 0.00M;
            }
            if (!CurrentWo_TmpHeader.CalcLineProfitCollection.HasValue)
            {
                CurrentWo_TmpHeader.CalcLineProfitCollection = 0.00M;
            }
            if (!CurrentWo_TmpHeader.CalcLineProfitBOM.HasValue)
            {
                CurrentWo_TmpHeader.CalcLineProfitBOM = 0.00M;
            }
        }
    }
}
