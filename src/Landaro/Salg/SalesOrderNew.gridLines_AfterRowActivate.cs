/*
 * Handles events on the sales order line grid and fills the line summary text boxes. When a row
 * becomes active, any open edit template is cancelled first. The row's numeric cells are then
 * parsed, VAT is worked out by GlobalFunctionsFunc.CalcVatAmountSalesItem, and the results are
 * written to eight read-only style boxes. Clicking the delete cell button either deletes the row
 * through DeleteKey_Pressed or routes to the same cancel path. buCancel_Click closes
 * rowEditTemplateLine, sends a "cancel" to DbFunctionsAll for the FAKLIN_TMP line data held in
 * _bsLines and _dsLines, and clears addedRow. The grid handlers share that template and field
 * state.
 */
#region Using directives
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml.XPath;
using System.Xml.Schema;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinComboDropButton;
using Infragistics.Win.UltraWinExplorerBar;

using Landaro.Utilities;
using ToolLib;
using Landaro.Functions;
#endregion

namespace Landaro.Salg
{
	public partial class SalesOrderNew : System.Windows.Forms.Form
	{

        private void gridLines_AfterRowActivate(System.Object sender, System.EventArgs e)
        {
            // If the edit template is still open when another row activates, for example after the
            // delete button, the edit is cancelled before the display is refreshed. PerformClick
            // raises Click only when buCancel is enabled and visible, so a hidden button leaves
            // the template as it is.
            if (rowEditTemplateLine.IsShown == true) //close (example => if a user have clicket in a Line and after press DELETE-BUTTON)
            {
                this.buCancel.PerformClick();
            }

            {
                // Every local starts at zero so that the catch paths below can still render
                // whatever was parsed before a failure, and show zeros for the rest.
                decimal _LinjeRabatPCT = 0.00M;
                decimal _LinjeSubTotal = 0.00M;
                decimal _LineIalt = 0.00M;
                decimal _LinjeIalt = 0.00M;
                decimal _LinjeMomsPct = 0.00M;
                decimal _Pris = 0.00M;
                decimal _Antal = 0.00M;
                decimal _AfgiftPrEnhed = 0.00M;
                decimal _AfgiftPrLine = 0.00M;
                decimal _AfgiftPrEnhedRV = 0.00M;
                decimal _AfgiftPrLineRV = 0.00M;
                decimal _LineMomsPligtigBelob = 0.00M;
                decimal _LineMomsBelob = 0.00M;
                decimal _LineTotalBelobExclAfgift = 0.00M;
                decimal _LineTotalBelobInclAfgift = 0.00M;
                int _VareMomsKode = -1;

                // The selection is cleared and focus is put on the LeveringsDato cell of the newly
                // active row. This means the code below assumes DisplayLayout.ActiveRow and
                // ActiveRow are set.
                this.gridLines.Selected.Rows.Clear();
                this.gridLines.ActiveCell = this.gridLines.DisplayLayout.ActiveRow.Cells["LeveringsDato"];

                // Only rows whose LinieType text is exactly "Vare" or "Finans" get computed
                // figures. Any other text, including empty, falls through to the all-zero display.
                if (this.gridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
                {
                    try
                    {
                        try
                        {
                            _LinjeRabatPCT = 0.00M;
                            // TryParse writes 0 to the out variable when the text is not a number,
                            // so the reset on the line before is always overwritten. A null cell
                            // Value throws on ToString, which the inner catch logs.
                            decimal.TryParse(this.gridLines.ActiveRow.Cells["RabatPct"].Value.ToString(), out _LinjeRabatPCT);

                            _Antal = 0.00M;
                            decimal.TryParse(this.gridLines.ActiveRow.Cells["Antal"].Value.ToString(), out _Antal);

                            _Pris = 0.00M;
                            decimal.TryParse(this.gridLines.ActiveRow.Cells["Pris"].Value.ToString(), out _Pris);

                            _LinjeIalt = 0.00M;
                            // Ialt is parsed twice into two variables, and both are passed as the
                            // first two arguments of the VAT calculation.
                            decimal.TryParse(this.gridLines.ActiveRow.Cells["Ialt"].Value.ToString(), out _LinjeIalt);
                            _LineIalt = 0.00M;
                            decimal.TryParse(this.gridLines.ActiveRow.Cells["Ialt"].Value.ToString(), out _LineIalt);
                            _LinjeMomsPct = 0.00M;
                            decimal.TryParse(this.gridLines.ActiveRow.Cells["MomsPct"].Value.ToString(), out _LinjeMomsPct);
                            _AfgiftPrEnhed = 0.00M;
                            decimal.TryParse(this.gridLines.ActiveRow.Cells["AfgiftPrEnhed"].Value.ToString(), out _AfgiftPrEnhed);
                            _AfgiftPrLine = 0.00M;
                            decimal.TryParse(this.gridLines.ActiveRow.Cells["AfgiftPrLine"].Value.ToString(), out _AfgiftPrLine);
                            _AfgiftPrEnhedRV = 0.00M;
                            decimal.TryParse(this.gridLines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value.ToString(), out _AfgiftPrEnhedRV);
                            _AfgiftPrLineRV = 0.00M;
                            decimal.TryParse(this.gridLines.ActiveRow.Cells["AfgiftPrLineRV"].Value.ToString(), out _AfgiftPrLineRV);

                            _VareMomsKode = -1;
                            // On a non-numeric VareMomsKode, int.TryParse yields 0, not the -1
                            // assigned just above.
                            int.TryParse(this.gridLines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out _VareMomsKode);

                            _LineMomsPligtigBelob = 0.00M;
                            _LineMomsBelob = 0.00M;
                            _LineTotalBelobExclAfgift = 0.00M;
                            _LineTotalBelobInclAfgift = 0.00M;

                            // The four ref outputs are zeroed first and then filled by the shared
                            // VAT routine. Of these, only _LineMomsBelob feeds the display below.
                            // The taxable and total boxes are rebuilt from Ialt and AfgiftPrLine.
                            GlobalFunctionsFunc.CalcVatAmountSalesItem(
                                _LinjeIalt,
                                _LineIalt,
                                _AfgiftPrLine, _AfgiftPrLineRV,
                                _VareMomsKode,
                                _LinjeMomsPct,
                                ref _LineMomsPligtigBelob,
                                ref _LineTotalBelobExclAfgift,
                                ref _LineMomsBelob,
                                ref _LineTotalBelobInclAfgift);

                            // The discount amount is the undiscounted price minus the stored line
                            // total, for example Pris 100, Antal 3, Ialt 270 and RabatPct 10
                            // giving 30. With RabatPct zero or unparsable, _LinjeSubTotal stays 0.
                            if (_LinjeRabatPCT > 0)
                                _LinjeSubTotal= (_Pris*_Antal)-_LinjeIalt;
                        }
                        catch (System.Exception error)
                        {
                            // The timestamp argument is DateTime.Now in the current culture's
                            // format, with "/" and spaces turned into "_" and ":" removed. After
                            // logging, control continues to fill the boxes with the values read so
                            // far.
                            Log_files.Error_log_email(
                                "TryCatch",
                                System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                "SalesOrderNew.cs gridLines_AfterRowActivate (#Vare)",
                                error,
                                "");
                        }

                        // The number is already a string when it reaches string.Format, so
                        // "{0:F2}" has no effect and "#,##0.00" decides the text. For example,
                        // 1234.5 shows as "1,234.50" under a culture using comma grouping. The
                        // subtotal adds the discount back, so 270 + 30 shows 300.00.
                        this.tbLinjeSubtotal.Text = string.Format(
                            "{0:F2}", (_LinjeIalt + _LinjeSubTotal).ToString("#,##0.00"));
                        this.tbAfgiftPrEnhed.Text = string.Format(
                            "{0:F2}", _AfgiftPrEnhed.ToString("#,##0.00"));
                        this.tbAfgiftPrLinje.Text = string.Format(
                            "{0:F2}", _AfgiftPrLine.ToString("#,##0.00"));
                        // The taxable amount is the line total plus the per-line fee. The total
                        // including VAT adds the VAT amount to that, for example Ialt 270,
                        // AfgiftPrLine 10 and moms 70 giving 280.00 and 350.00.
                        this.tbLinjeMomsPligtigBelob.Text = string.Format(
                            "{0:F2}", (_LinjeIalt + _AfgiftPrLine).ToString("#,##0.00"));
                        this.tbLinjeMomsProcent.Text = string.Format(
                            "{0:F2}", _LinjeMomsPct.ToString("#,##0.00"));
                        this.tbLinjeMomsBelob.Text = string.Format(
                            "{0:F2}", _LineMomsBelob.ToString("#,##0.00"));
                        this.tbLinjeRabatBelob.Text = string.Format(
                            "{0:F2}", _LinjeSubTotal.ToString("#,##0.00"));
                        this.tbLinjeTotalBelobInklMoms.Text = string.Format(
                            "{0:F2}", (_LinjeIalt + _AfgiftPrLine + _LineMomsBelob).ToString("#,##0.00"));
                    }
                    catch
                    {
                        // This runs only if writing the boxes above throws. It repeats the same
                        // assignments with whatever values were set by then.
                        this.tbLinjeSubtotal.Text = string.Format(
                            "{0:F2}", (_LinjeIalt + _LinjeSubTotal).ToString("#,##0.00"));
                        this.tbAfgiftPrEnhed.Text = string.Format(
                            "{0:F2}", _AfgiftPrEnhed.ToString("#,##0.00"));
                        this.tbAfgiftPrLinje.Text = string.Format(
                            "{0:F2}", _AfgiftPrLine.ToString("#,##0.00"));
                        this.tbLinjeMomsPligtigBelob.Text = string.Format(
                            "{0:F2}", (_LinjeIalt + _AfgiftPrLine).ToString("#,##0.00"));
                        this.tbLinjeMomsProcent.Text = string.Format(
                            "{0:F2}", _LinjeMomsPct.ToString("#,##0.00"));
                        this.tbLinjeMomsBelob.Text = string.Format(
                            "{0:F2}", _LineMomsBelob.ToString("#,##0.00"));
                        this.tbLinjeRabatBelob.Text = string.Format(
                            "{0:F2}", _LinjeSubTotal.ToString("#,##0.00"));
                        this.tbLinjeTotalBelobInklMoms.Text = string.Format(
                            "{0:F2}", (_LinjeIalt + _AfgiftPrLine + _LineMomsBelob).ToString("#,##0.00"));
                    }
                }
                else if (this.gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                {
                    // The Finans branch follows the Vare steps but does not read AfgiftPrEnhedRV
                    // or AfgiftPrLineRV. As a result, _AfgiftPrLineRV is passed to the calculation
                    // as 0.
                    try
                    {
                        try
                        {
                            _LinjeRabatPCT = 0.00M;
                            decimal.TryParse(this.gridLines.ActiveRow.Cells["RabatPct"].Value.ToString(), out _LinjeRabatPCT);

                            _Antal = 0.00M;
                            decimal.TryParse(this.gridLines.ActiveRow.Cells["Antal"].Value.ToString(), out _Antal);

                            _Pris = 0.00M;
                            decimal.TryParse(this.gridLines.ActiveRow.Cells["Pris"].Value.ToString(), out _Pris);

                            _LinjeIalt = 0.00M;
                            decimal.TryParse(this.gridLines.ActiveRow.Cells["Ialt"].Value.ToString(), out _LinjeIalt);
                            _LineIalt = 0.00M;
                            decimal.TryParse(this.gridLines.ActiveRow.Cells["Ialt"].Value.ToString(), out _LineIalt);

                            _LinjeMomsPct = 0.00M;
                            decimal.TryParse(this.gridLines.ActiveRow.Cells["MomsPct"].Value.ToString(), out _LinjeMomsPct);

                            _AfgiftPrEnhed = 0.00M;
                            decimal.TryParse(this.gridLines.ActiveRow.Cells["AfgiftPrEnhed"].Value.ToString(), out _AfgiftPrEnhed);

                            _AfgiftPrLine = 0.00M;
                            decimal.TryParse(this.gridLines.ActiveRow.Cells["AfgiftPrLine"].Value.ToString(), out _AfgiftPrLine);

                            _VareMomsKode = -1;
                            int.TryParse(this.gridLines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out _VareMomsKode);

                            _LineMomsPligtigBelob = 0.00M;
                            _LineMomsBelob = 0.00M;
                            _LineTotalBelobExclAfgift = 0.00M;
                            _LineTotalBelobInclAfgift = 0.00M;

                            GlobalFunctionsFunc.CalcVatAmountSalesItem(
                                _LinjeIalt,
                                _LineIalt,
                                _AfgiftPrLine, _AfgiftPrLineRV,
                                _VareMomsKode,
                                _LinjeMomsPct,
                                ref _LineMomsPligtigBelob,
                                ref _LineTotalBelobExclAfgift,
                                ref _LineMomsBelob,
                                ref _LineTotalBelobInclAfgift);

                            if (_LinjeRabatPCT > 0)
                                _LinjeSubTotal = (_Pris * _Antal) - _LinjeIalt;
                        }
                        catch (System.Exception error)
                        {
                            // Logged with a "(#Finans)" tag so entries from this branch can be
                            // told apart from the Vare branch.
                            Log_files.Error_log_email(
                                "TryCatch",
                                System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                "SalesOrderNew.cs gridLines_AfterRowActivate (#Finans)",
                                error,
                                "");
                        }

                        // The same display rules apply as for Vare lines: subtotal = Ialt +
                        // discount, taxable = Ialt + AfgiftPrLine, and total = taxable + VAT
                        // amount.
                        this.tbLinjeSubtotal.Text = string.Format("{0:F2}", (_LinjeIalt + _LinjeSubTotal).ToString("#,##0.00"));
                        this.tbAfgiftPrEnhed.Text = string.Format("{0:F2}", _AfgiftPrEnhed.ToString("#,##0.00"));
                        this.tbAfgiftPrLinje.Text = string.Format("{0:F2}", _AfgiftPrLine.ToString("#,##0.00"));
                        this.tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", (_LinjeIalt + _AfgiftPrLine).ToString("#,##0.00"));
                        this.tbLinjeMomsProcent.Text = string.Format("{0:F2}", _LinjeMomsPct.ToString("#,##0.00"));
                        this.tbLinjeMomsBelob.Text = string.Format("{0:F2}", _LineMomsBelob.ToString("#,##0.00"));
                        this.tbLinjeRabatBelob.Text = string.Format("{0:F2}", _LinjeSubTotal.ToString("#,##0.00"));
                        this.tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", (_LinjeIalt + _AfgiftPrLine + _LineMomsBelob).ToString("#,##0.00"));
                    }
                    catch
                    {
                        // This is a fallback if the box assignments above throw, repeating them
                        // with the current values.
                        this.tbLinjeSubtotal.Text = string.Format("{0:F2}", (_LinjeIalt + _LinjeSubTotal).ToString("#,##0.00"));
                        this.tbAfgiftPrEnhed.Text = string.Format("{0:F2}", _AfgiftPrEnhed.ToString("#,##0.00"));
                        this.tbAfgiftPrLinje.Text = string.Format("{0:F2}", _AfgiftPrLine.ToString("#,##0.00"));
                        this.tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", (_LinjeIalt + _AfgiftPrLine).ToString("#,##0.00"));
                        this.tbLinjeMomsProcent.Text = string.Format("{0:F2}", _LinjeMomsPct.ToString("#,##0.00"));
                        this.tbLinjeMomsBelob.Text = string.Format("{0:F2}", _LineMomsBelob.ToString("#,##0.00"));
                        this.tbLinjeRabatBelob.Text = string.Format("{0:F2}", _LinjeSubTotal.ToString("#,##0.00"));
                        this.tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", (_LinjeIalt + _AfgiftPrLine + _LineMomsBelob).ToString("#,##0.00"));
                    }
                }
                else
                {
                    // Lines of any other type show 0.00 in every summary box, so figures from a
                    // previously active row do not remain on screen.
                    decimal _ZeroValues = 0.00M;
                    this.tbLinjeSubtotal.Text = string.Format("{0:F2}", _ZeroValues.ToString("#,##0.00"));
                    this.tbAfgiftPrEnhed.Text = string.Format("{0:F2}", _ZeroValues.ToString("#,##0.00"));
                    this.tbAfgiftPrLinje.Text = string.Format("{0:F2}", _ZeroValues.ToString("#,##0.00"));
                    this.tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", _ZeroValues.ToString("#,##0.00"));
                    this.tbLinjeMomsProcent.Text = string.Format("{0:F2}", _ZeroValues.ToString("#,##0.00"));
                    this.tbLinjeMomsBelob.Text = string.Format("{0:F2}", _ZeroValues.ToString("#,##0.00"));
                    this.tbLinjeRabatBelob.Text = string.Format("{0:F2}", _ZeroValues.ToString("#,##0.00"));
                    this.tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", _ZeroValues.ToString("#,##0.00"));
                }

            }
        }

        /// <summary>
        /// Activating the clicked cell's row first makes ActiveRow the row whose button was
        /// pressed, which DeleteKey_Pressed and the checks below rely on.
        /// </summary>
        private void gridLines_ClickCellButton(System.Object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
            this.gridLines.Rows[e.Cell.Row.Index].Activate();
            this.gridLines.ActiveRow.Selected = true;

            // A delete is allowed only for a committed row, never the add row, and only while no
            // edit template is open. With the template open, the button cancels the edit instead.
            if (e.Cell.Column.Key == "DeleteButton" && this.gridLines.ActiveRow != null && !this.gridLines.ActiveRow.IsAddRow && !rowEditTemplateLine.IsShown)
            {
                DeleteKey_Pressed(true);
            }
            else if (e.Cell.Column.Key == "DeleteButton" && rowEditTemplateLine.IsShown)
            {
                this.buCancel.PerformClick();
            }
		}

        /// <summary>
        /// The grid's own error event is always suppressed. Only columns typed as decimal get a
        /// message and a restored value; any other column's bad input is handled by the remaining
        /// argument defaults.
        /// </summary>
        private void gridLines_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
        {
            e.RaiseErrorEvent = false;
            UltraGridCell Activecell = gridLines.ActiveCell;
            // Type.GetType("System.Decimal") resolves to the same type as typeof(decimal).
            if (Activecell.Column.DataType == System.Type.GetType("System.Decimal"))
            {
                // The Danish message tells the user that the field, named by its upper-cased
                // column key, must hold a numeric value, and it quotes the rejected text.
                MessageBox.Show("Værdien i feltet ( " + Activecell.Column.Key.ToUpper() + " ) skal være nummerisk værdi!\n\nFølgende værdi er ulovlig ( " + Activecell.Text + " )", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The previous cell value is put back and the cell is kept in edit mode, so the
                // user must correct the entry before leaving.
                e.RestoreOriginalValue = true;
                e.StayInEditMode = true;
            }
        }

        /// <summary>
        /// The label lKeyPressed is updated with the key of the newly active cell's column.
        /// </summary>
        private void gridLines_AfterCellActivate(System.Object sender, System.EventArgs e)
        {
            bool isDetailInvoice = false;
            // Converting Checked to text and parsing it back gives the same bool. So
            // isDetailInvoice simply holds whether rbNotDetailInvoice is checked.
            bool.TryParse(this.rbNotDetailInvoice.Checked.ToString(), out isDetailInvoice);

            // The column key is copied to the label only while rbNotDetailInvoice is unchecked.
            if (!isDetailInvoice == true)
                lKeyPressed.Text = this.gridLines.ActiveCell.Column.Key;
        }


		/// <summary>
		/// This handler is reached directly and also through PerformClick from the row-activation
		/// and delete-button handlers.
		/// </summary>
		private void buCancel_Click(System.Object sender, System.EventArgs e)
		{
            // Lukker rettigedesvindue
            this.rowEditTemplateLine.Close(false);

            // Rollback
            int JobID = DbFunctionsAll.DoInsertUpdateCancel("cancel", _bsLines, _dsLines, "FAKLIN_TMP", 1, true, "Id");

            // The error display is called with false and empty title and text once the cancel has
            // run.
            ShowError(false, "", "");

            // addedRow is cleared after the cancel so the field no longer refers to a row from the
            // abandoned edit.
            addedRow = null;
        }


    }
}
